/*
 * Scanning modes, shown as the short suffixes i, p and PsF.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    public enum ScanningModeStatus {
        [Alias("i")]
        Interlace,

        [Alias("p")]
        Progressive,

        [Alias("PsF")]
        SegmentedFrame,
    }
}
