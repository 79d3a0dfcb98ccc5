namespace FenveLia.Processor.Core
{
    /// <summary>
    /// The unit type code the unit sends after the header of ResponseUnitInformation.
    /// </summary>
    public enum UnitType
    {
        /// <summary>
        /// Placeholder; never accepted.
        /// </summary>
        Invalid = 0x0000,
        TORRIZA = 0x0001,
        FA9600Test = 0x0002
    };
}
