/*
 * Turns one channel of an SFP module's raw A/D words into display values, with a threshold status
 * for each value. The thresholds come in through the constructor and are read again on every
 * Refresh, so each status follows the limits the module currently reports. Every reading is judged
 * in its raw unit before it is converted, so the thresholds never need converting. The loss status
 * is derived from the received power status, which makes the order of steps in Refresh matter.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// One channel's A/D readings of an SFP module, each judged against the alarm and warning
    /// thresholds the module reports.
    /// </summary>
    public class SFPModuleAdValueStatusModel : ModelBase<SFPModuleADValueStatus>
    {
        /// <summary>
        /// Limits for all five readings. SFPModuleStatusModel hands the same module thresholds to
        /// every channel it builds.
        /// </summary>
        private readonly SFPModuleAlarmWarnThresholds _thresholds;

        public SFPModuleAdValueStatusModel(SFPModuleADValueStatus control, SFPModuleAlarmWarnThresholds thresholds, string channel, ProcessorLines? index = null)
            : base(control, index)
        {
            _thresholds = thresholds;
            // The channel label is the 1-based position that the module model gives, such as "2".
            Channel = channel;
        }

        /// <summary>
        /// The unit's words are judged against the thresholds as they are, then shown in ℃, V, mA
        /// and mW (the words are in 1/100 ℃, 1/100 V, 2 μA and 1 μW).
        /// </summary>
        public override void Refresh()
        {
            // Example: a raw temperature of 2534 is shown as 25.34 and judged as 2534.
            Temperature = Control.Temperature / 100.0;
            TemperatureStatus = Judge(Control.Temperature, _thresholds.Temperature);
            SupplyVoltage = Control.SupplyVoltage / 100.0;
            SupplyVoltageStatus = Judge(Control.SupplyVoltage, _thresholds.SupplyVoltage);
            // The raw count is doubled before dividing, so 3000 becomes 6000 / 1000.0 = 6.0 mA,
            // while Judge still receives 3000.
            TxBiasCurrent = Control.TxBiasCurrent * 2 / 1000.0;
            TxBiasCurrentStatus = Judge(Control.TxBiasCurrent, _thresholds.TxBiasCurrent);
            // A raw 500 gives 0.5 mW, and the received power below uses the same scale.
            TxOutputPower = Control.TxOutputPower / 1000.0;
            TxOutputPowerStatus = Judge(Control.TxOutputPower, _thresholds.TxOutputPower);
            RxOpticalPower = Control.RxOpticalPower / 1000.0;
            RxOpticalPowerStatus = Judge(Control.RxOpticalPower, _thresholds.RxOpticalPower);
            // Loss is copied without conversion. The next line reads RxOpticalPowerStatus, so it
            // must stay after the received power is judged; if it ran earlier, it would see the
            // status left by the previous Refresh.
            Loss = Control.RxLoss;
            // The loss flag has no thresholds of its own: it has data when the optical power has.
            LossStatus = RxOpticalPowerStatus == SFPC4ThresholdStatus.NoData ? SFPC4ThresholdStatus.NoData : SFPC4ThresholdStatus.Normal;
        }

        /// <summary>
        /// Alarms before warnings, upper before lower; a module that reports no thresholds (all
        /// zero) gives NoData.
        /// </summary>
        private static SFPC4ThresholdStatus Judge(int value, SFPModuleThresholdsItem limit)
        {
            // This check comes first, so a module with all four limits at zero gives NoData
            // whatever the value.
            if (limit.UpperAlarm == 0 && limit.LowerAlarm == 0 && limit.UpperWarning == 0 && limit.LowerWarning == 0)
                return SFPC4ThresholdStatus.NoData;
            // Comparisons are strict, so a value equal to a limit is not past it. Example, with
            // upper alarm 8000, upper warning 7000 and lower limits below these: 8001 gives
            // UpperError1, 8000 gives UpperWarning1 and 7000 gives Normal. A value past both an
            // alarm and a warning reports the alarm.
            if (value > limit.UpperAlarm) return SFPC4ThresholdStatus.UpperError1;
            if (value < limit.LowerAlarm) return SFPC4ThresholdStatus.LowserError2;
            if (value > limit.UpperWarning) return SFPC4ThresholdStatus.UpperWarning1;
            if (value < limit.LowerWarning) return SFPC4ThresholdStatus.LowserWarning2;
            return SFPC4ThresholdStatus.Normal;
        }

        /// <summary> チャンネル名 </summary>
        public string Channel { get; }

        /// <summary>
        /// These values are the converted readings. Each *Status property beside them holds Judge's
        /// result for the matching raw word.
        /// </summary>
        private double _temperature;
        public double Temperature
        {
            get => _temperature;
            private set => SetProperty(ref _temperature, value);
        }

        private SFPC4ThresholdStatus _temperatureStatus;
        public SFPC4ThresholdStatus TemperatureStatus
        {
            get => _temperatureStatus;
            private set => SetProperty(ref _temperatureStatus, value);
        }

        private double _supplyVoltage;
        public double SupplyVoltage
        {
            get => _supplyVoltage;
            private set => SetProperty(ref _supplyVoltage, value);
        }

        private SFPC4ThresholdStatus _supplyVoltageStatus;
        public SFPC4ThresholdStatus SupplyVoltageStatus
        {
            get => _supplyVoltageStatus;
            private set => SetProperty(ref _supplyVoltageStatus, value);
        }

        private double _txBiasCurrent;
        public double TxBiasCurrent
        {
            get => _txBiasCurrent;
            private set => SetProperty(ref _txBiasCurrent, value);
        }

        private SFPC4ThresholdStatus _txBiasCurrentStatus;
        public SFPC4ThresholdStatus TxBiasCurrentStatus
        {
            get => _txBiasCurrentStatus;
            private set => SetProperty(ref _txBiasCurrentStatus, value);
        }

        private double _txOutputPower;
        public double TxOutputPower
        {
            get => _txOutputPower;
            private set => SetProperty(ref _txOutputPower, value);
        }

        private SFPC4ThresholdStatus _txOutputPowerStatus;
        public SFPC4ThresholdStatus TxOutputPowerStatus
        {
            get => _txOutputPowerStatus;
            private set => SetProperty(ref _txOutputPowerStatus, value);
        }

        private double _rxOpticalPower;
        public double RxOpticalPower
        {
            get => _rxOpticalPower;
            private set => SetProperty(ref _rxOpticalPower, value);
        }

        private SFPC4ThresholdStatus _rxOpticalPowerStatus;
        public SFPC4ThresholdStatus RxOpticalPowerStatus
        {
            get => _rxOpticalPowerStatus;
            private set => SetProperty(ref _rxOpticalPowerStatus, value);
        }

        private SFPRxLoss _loss;
        public SFPRxLoss Loss
        {
            get => _loss;
            private set => SetProperty(ref _loss, value);
        }

        private SFPC4ThresholdStatus _lossStatus;
        public SFPC4ThresholdStatus LossStatus
        {
            get => _lossStatus;
            private set => SetProperty(ref _lossStatus, value);
        }
    }
}
