/*
 * Turns one channel's readings from an SFP module model into display strings for a status control.
 * Each model property is observed into a read-only reactive property. Each numeric reading is then
 * combined with its threshold status and formatted by ConvertValue, and the loss value by
 * ConvertLoss, so the text updates whenever either the reading or its status changes. The status
 * properties are also exposed so the view can react to them directly.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.SFPC4ModuleStatus.UserControls
{
    public class ADValueChannelStatusControlViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// The model must be non-null; every property is wired up here and none is reassigned
        /// afterwards.
        /// </summary>
        public ADValueChannelStatusControlViewModel(SFPModuleAdValueStatusModel model)
        {
            // Raw readings stay local: only the formatted strings built from them below are
            // exposed to the view.
            var temperature = model.ObserveProperty(m => m.Temperature).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var supplyVoltage = model.ObserveProperty(m => m.SupplyVoltage).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var txOutputPower = model.ObserveProperty(m => m.TxOutputPower).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var txBiasCurrent = model.ObserveProperty(m => m.TxBiasCurrent).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var rxOpticalPower = model.ObserveProperty(m => m.RxOpticalPower).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var loss = model.ObserveProperty(m => m.Loss).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // These must be built before the combinations below, which pass them to CombineLatest;
            // if they were created later they would still be null there.
            TemperatureStatus = model.ObserveProperty(m => m.TemperatureStatus).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            SupplyVoltageStatus = model.ObserveProperty(m => m.SupplyVoltageStatus).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            TxOutputPowerStatus = model.ObserveProperty(m => m.TxOutputPowerStatus).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            TxBiasCurrentStatus = model.ObserveProperty(m => m.TxBiasCurrentStatus).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            RxOpticalPowerStatus = model.ObserveProperty(m => m.RxOpticalPowerStatus).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            LossStatus = model.ObserveProperty(m => m.LossStatus).ToReadOnlyReactivePropertySlim().AddTo(Disposable);


            // CombineLatest emits only once both sources have a value, and then on every change of
            // either, so a status change alone redraws the text with the same number.
            Temperature = temperature.CombineLatest(TemperatureStatus, (value, status) => ConvertValue(value, status, SFPC4ModuleValueCorrect.TemperatureCorrectDigit)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            SupplyVoltage = supplyVoltage.CombineLatest(SupplyVoltageStatus, (value, status) => ConvertValue(value, status, SFPC4ModuleValueCorrect.SupplyVoltageCorrectDigit)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            TxBiasCurrent = txBiasCurrent.CombineLatest(TxBiasCurrentStatus, (value, status) => ConvertValue(value, status, SFPC4ModuleValueCorrect.TxBiasCurrentCorrectDigit)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            TxOutputPower = txOutputPower.CombineLatest(TxOutputPowerStatus, (value, status) => ConvertValue(value, status, SFPC4ModuleValueCorrect.TxOutputPowerCorrectDigit)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            RxOpticalPower = rxOpticalPower.CombineLatest(RxOpticalPowerStatus, (value, status) => ConvertValue(value, status, SFPC4ModuleValueCorrect.RxOpticalPowerCorrectDigit)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Loss is an enum, not a number, so it goes through ConvertLoss without a digit count.
            Loss = loss.CombineLatest(LossStatus, ConvertLoss).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Read once here; unlike the readings, Channel is not observed, so a later change on
            // the model is not shown.
            Channel = model.Channel;

        }

        /// <summary>
        /// Loss変換
        /// </summary>
        /// <param name="loss"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        private string ConvertLoss(SFPRxLoss loss, SFPC4ThresholdStatus status)
        {
            // Only NoData hides the loss; every other status, including errors and warnings, shows
            // the enum's alias with no marker.
            if (status != SFPC4ThresholdStatus.NoData)
            {
                return EnumHelper.GetEnumAlias(loss);
            }
            return "---";
        }

        /// <summary>
        /// 値変換
        /// </summary>
        /// <param name="value"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        private string ConvertValue(double value, SFPC4ThresholdStatus status, int digit)
        {
            // Formatted before the switch, so the same fixed-point text, in the current culture,
            // serves every non-NoData case; for example 36.456 with digit 1 becomes "36.5", and
            // with UpperWarning1 the result is "36.5 ▲".
            string text = value.ToString($"F{digit}");
            switch (status)
            {
                //閾値データなしの場合
                case SFPC4ThresholdStatus.NoData:
                    // The reading is discarded entirely here, so a value with no threshold data
                    // never shows a number.
                    return "---";

                //異常1
                case SFPC4ThresholdStatus.UpperError1:
                    // Both error statuses, upper and lower, get the same ▼ marker, so the text
                    // alone does not tell which bound was crossed.
                    return text + " ▼";

                //異常2
                case SFPC4ThresholdStatus.LowserError2:
                    return text + " ▼";

                //正常
                case SFPC4ThresholdStatus.Normal:
                    return text;

                //警告1
                case SFPC4ThresholdStatus.UpperWarning1:
                    // Both warning statuses share the ▲ marker, whether the upper or the lower
                    // bound was crossed.
                    return text + " ▲";

                //警告2
                case SFPC4ThresholdStatus.LowserWarning2:
                    return text + " ▲";

                // Any status not listed falls back to the plain number with no marker, like
                // Normal.
                default:
                    return text;

            }
        }

        #region プロパティ定義

        /// <summary>
        /// Temperature
        /// </summary>
        public IReadOnlyReactiveProperty<string> Temperature { get; }

        /// <summary>
        /// Temperatureステータス
        /// </summary>
        public IReadOnlyReactiveProperty<SFPC4ThresholdStatus> TemperatureStatus { get; }

        /// <summary>
        /// SupplyVoltage
        /// </summary>
        public IReadOnlyReactiveProperty<string> SupplyVoltage { get; }

        /// <summary>
        /// SupplyVoltageステータス
        /// </summary>
        public IReadOnlyReactiveProperty<SFPC4ThresholdStatus> SupplyVoltageStatus { get; }

        /// <summary>
        /// TxBiasCurrent
        /// </summary>
        public IReadOnlyReactiveProperty<string> TxBiasCurrent { get; }

        /// <summary>
        /// TxBiasCurrentステータス
        /// </summary>
        public IReadOnlyReactiveProperty<SFPC4ThresholdStatus> TxBiasCurrentStatus { get; }

        /// <summary>
        /// TxOutputPower
        /// </summary>
        public IReadOnlyReactiveProperty<string> TxOutputPower { get; }

        /// <summary>
        /// TxOutputPowerステータス
        /// </summary>
        public IReadOnlyReactiveProperty<SFPC4ThresholdStatus> TxOutputPowerStatus { get; }

        /// <summary>
        /// RxOpticalPower
        /// </summary>
        public IReadOnlyReactiveProperty<string> RxOpticalPower { get; }

        /// <summary>
        /// RxOpticalPowerステータス
        /// </summary>
        public IReadOnlyReactiveProperty<SFPC4ThresholdStatus> RxOpticalPowerStatus { get; }

        /// <summary>
        /// Loss
        /// </summary>
        public IReadOnlyReactiveProperty<string> Loss { get; }

        /// <summary>
        /// Lossステータス
        /// </summary>
        public IReadOnlyReactiveProperty<SFPC4ThresholdStatus> LossStatus { get; }

        /// <summary>
        /// チャンネル
        /// </summary>
        public string Channel { get; }

        #endregion
    }
}
