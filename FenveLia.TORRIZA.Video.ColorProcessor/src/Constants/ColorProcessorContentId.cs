/*
 * Enumerates the color processor content items, each tagged by Alias with its display string;
 * HighDynamicRange carries four strings rather than one.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Constants
{
    public enum ColorProcessorContentId
    {
        [Alias("Pre Process Amplifier")]
        PreAmp,
        [Alias("Post Process Amplifier")]
        PostAmp,
        [Alias("EOTF", "CSC & DRC", "OOTF", "OETF")]
        HighDynamicRange,
        [Alias("Gain")]
        Gain,
        [Alias("Differential C.C.")]
        Differential,
        [Alias("Post-Balance C.C.")]
        PostBalance,
        [Alias("Knee Clip")]
        Knee,
        [Alias("YCbCr Clip")]
        YCbCr,
        [Alias("Pre-Balance C.C.")]
        PreBalance,
    }
}
