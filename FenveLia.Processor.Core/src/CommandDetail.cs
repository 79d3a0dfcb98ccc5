/*
 * Enumerates request codes with fixed numeric values, counting up from one.
 */
namespace FenveLia.Processor.Core
{
    /// <summary>
    /// Request코드
    /// </summary>
    public enum CommandDetail
    {
        /// <summary>
        /// Zero is also the default value of any unset field of this type.
        /// </summary>
        Unknown = 0x0000,
        ModifyParameter = 0x0001,
        EventLoad = 0x0002,
        EventSave = 0x0003,
        EventRawRcv = 0x0004,
        EventRawSend = 0x0005,
        AllParameters = 0x0006,
    };
}
