using FenveLia.TORRIZA.Enums.Status;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The status behind the Status tab's SFPC4 module pop-up (folders FenveLia.TORRIZA.Status, FenveLia.TORRIZA.SFPC4ModuleStatus): an SFP module's
    /// A/D readings in their units, judged against the module's thresholds.
    /// </summary>
    public class StatusSFPC4ModuleTests
    {
        [Fact]
        public void SFPModuleReadings_AreScaledAndJudgedAgainstTheThresholds()
        {
            int temperature = 0, bias = 0;
            using (var m = new Models(x =>
            {
                var module = x.UnitControl.Parameter.Status.Slots.SlotA.SFPC4.Rxs[0].Module;
                var limit = module.Thresholds.Temperature;
                var unit = x.Connection.Unit.Block;
                unit[x.WordOf(() => limit.UpperAlarm == 2)] = 8000;
                unit[x.WordOf(() => limit.LowerAlarm == 2)] = 500;
                unit[x.WordOf(() => limit.UpperWarning == 2)] = 7000;
                unit[x.WordOf(() => limit.LowerWarning == 2)] = 1000;
                temperature = x.WordOf(() => module.AdValues[0].Temperature == 2);
                bias = x.WordOf(() => module.AdValues[0].TxBiasCurrent == 2);
                unit[temperature] = 2345;
                unit[bias] = 3000;
            }))
            {
                var reading = m.Parameter.Status.Common.OptionSlot.SlotA.SFPC4.Rxs[0].Module.AdValues[0];
                // Raw 2345 reads as 23.45, and it lies between the warnings 1000 and 7000, so it
                // is Normal.
                Assert.True(UnitConnection.Eventually(() => reading.Temperature == 23.45));
                Assert.Equal(SFPC4ThresholdStatus.Normal, reading.TemperatureStatus);
                Assert.Equal(6.0, reading.TxBiasCurrent);
                // Raw 3000 reads as 6.0; no bias thresholds are seeded here, and the status is
                // NoData.
                Assert.Equal(SFPC4ThresholdStatus.NoData, reading.TxBiasCurrentStatus);

                m.Connection.Unit.Push(temperature, 7500);
                // 7500 is above UpperWarning 7000 but not above UpperAlarm 8000.
                Assert.True(UnitConnection.Eventually(() => reading.TemperatureStatus == SFPC4ThresholdStatus.UpperWarning1));
                m.Connection.Unit.Push(temperature, 400);
                // 400 is below LowerAlarm 500, the error level on the low side.
                Assert.True(UnitConnection.Eventually(() => reading.TemperatureStatus == SFPC4ThresholdStatus.LowserError2));
            }
        }
    }
}
