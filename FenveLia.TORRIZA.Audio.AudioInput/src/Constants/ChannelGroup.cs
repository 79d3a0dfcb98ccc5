/*
 * Splits 64 channels into four 16-channel groups, each with an alias naming its channel range.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Audio.AudioInput.Constants
{
    public enum ChannelGroup
    {
        [Alias("Ch.1-16")   ] Group1,
        [Alias("Ch.17-32")  ] Group2,
        [Alias("Ch.33-48")  ] Group3,
        [Alias("Ch.49-64")  ] Group4,
    }
}
