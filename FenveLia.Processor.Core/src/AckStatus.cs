namespace FenveLia.Processor.Core
{
    /// <summary>
    /// The single argument of a ResponseCommadStatus packet.
    /// </summary>
    internal enum AckStatus
    {
        Success = 0x0000,
        Error = 0x0001
    };
}
