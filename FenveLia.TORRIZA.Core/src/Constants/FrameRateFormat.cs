/*
 * Enumerates frame-rate formats with display aliases, several of which cover more than one raster,
 * such as 1080 and 2160.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {

    public enum FrameRateFormat {
        [Alias("525/59.94i")]
        Format525,

        [Alias("625/50i")]
        Format625,

        [Alias("720p")]
        Format720p,

        [Alias("1080i/1080PsF/2160PsF")]
        Format1080i,

        [Alias("1080p/2160p(1.5G)")]
        Format1080p,

        [Alias("1080p/2160p(3G-A)")]
        Format1080pA,

        [Alias("1080p/2160p(3G-B)")]
        Format1080pB,
        
        /// <summary>
        /// NotSupported and Unknown are the two members that name no format, with Unknown last.
        /// </summary>
        [Alias("Not Supported")]
        NotSupported,

        [Alias("Unknown")]
        Unknown,
    }
}
