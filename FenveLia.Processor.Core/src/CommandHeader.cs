using System.Runtime.InteropServices;

namespace FenveLia.Processor.Core
{
    /// <summary>
    /// Fields are laid out in declaration order with 2-byte packing, so the header marshals to 4
    /// ushorts plus the int-sized CommandType, 12 bytes with no padding; reordering or changing a
    /// field type changes the wire format.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct CommandHeader
    {
        public ushort Version;
        public ushort Length;
        public ushort CheckSum;
        public ushort Option;
        /// <summary>
        /// The enum has int as its underlying type, so this field takes 4 bytes, not 2.
        /// </summary>
        public CommandType CommandType;
    };

    /// <summary>
    /// CommandType
    /// </summary>
    internal enum CommandType
    {
        // Exception Command
        ExceptionCommand = -2,
        // Unknowncommand
        Unknowncommand = -1,
        // Request Change Parameter
        RequestChangeParameter = 0x0000,
        // Response Change Parameter
        ResponseChangeParameter = 0x0001,
        // Request Unit Information
        RequestUnitInformation = 0x0002,
        // Response Unit Information
        ResponseUnitInformation = 0x0003,
        // Resuest GetAllParameters
        RequestGetAllParameters = 0x0004,
        // Response GetAllParameters
        ResponseGetAllParameters = 0x0005,
        // Call EventLoad
        CallEventLoad = 0x0006,
        // Call EventSave
        CallEventSave = 0x0007,
        // Response CommadStatus
        ResponseCommadStatus = 0x0008,
        // Check Connection
        CheckAlive = 0x0009,
        // Request Change multiple parameter
        RequestChangeMultipleParameter = 0x000A,
        // Response Change multiple parameter
        ResponseChangeMultipleParameter = 0x000B,
        // Event Load
        RequestEventDataLoad = 0x000C,
        /// <summary>
        /// Negative members are never sent by the peer; they only mark local failure or
        /// unrecognised input.
        /// </summary>
        ResponseEventDataLoad = 0x000D,
        RequestEventDataSave = 0x000E
    };
}
