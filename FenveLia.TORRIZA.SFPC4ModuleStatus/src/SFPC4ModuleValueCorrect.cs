namespace FenveLia.TORRIZA.SFPC4ModuleStatus
{
    /// <summary>
    /// Decimal places shown for each A/D reading of an SFP module, in the units the status model
    /// gives (℃, V, mA, mW, mW).
    /// </summary>
    public static class SFPC4ModuleValueCorrect
    {
        public const int TemperatureCorrectDigit = 2;

        public const int SupplyVoltageCorrectDigit = 2;

        public const int TxBiasCurrentCorrectDigit = 3;

        public const int TxOutputPowerCorrectDigit = 3;

        public const int RxOpticalPowerCorrectDigit = 3;
    }
}
