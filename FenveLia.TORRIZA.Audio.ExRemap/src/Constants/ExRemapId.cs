/*
 * Lists the remap modes, each tagged with an Alias attribute holding its display text.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Audio.ExRemap.Constants
{
    public enum ExRemapId
    {
        [Alias("Downmix 1")]
        Downmix1,
        [Alias("Downmix 2")]
        Downmix2,
        [Alias("Mono Sum")]
        Monosum,
        [Alias("Mute / Test")]
        TestMute,
    }
}
