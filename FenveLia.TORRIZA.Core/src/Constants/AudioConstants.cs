/*
 * Fixed integer limits shared across the code. They are get-only static properties, so callers can
 * read them but cannot assign them.
 */
namespace FenveLia.TORRIZA.Core.Constants
{
    public static class AudioConstants
    {
        public static int Embedded1Max { get; } = 16;
        public static int Embedded2Max { get; } = 16;
        public static int AesMax { get; } = 8;
        public static int AnalogMax { get; } = 4;
        public static int OptionMax { get; } = 64;
        public static int DelayGroup { get; } = 16;
        public static int PairChannelMux { get; } = 32;
    }
}
