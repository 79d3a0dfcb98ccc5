/*
 * Maps each audio mode code to its display text through the Alias attribute. Values 1 to 8 count M
 * units, 9 to 12 count S units, 13 to 18 are slash layout notations, 19 to 23 combine S with other
 * modes, and 255 shows as "---" when nothing is detected.
 */
namespace FenveLia.TORRIZA.Enums.Status
{

    /// <summary>
    /// オーディオモードを返す
    /// </summary>
    public enum B39AudioMode
    {
        // <summary>
        // "0"
        // </summary>
        [Alias("Unused")]
        Unused = 0,

        [Alias("M")]
        M1 = 1,

        [Alias("2M(D)")]
        M2 = 2,

        [Alias("3M(D+M)")]
        M3 = 3,

        [Alias("4M(2D)")]
        M4 = 4,

        [Alias("5M(2D+M)")]
        M5 = 5,

        [Alias("6M(3D)")]
        M6 = 6,

        [Alias("7M(3D+M)")]
        M7 = 7,

        [Alias("8M(4D)")]
        M8 = 8,

        [Alias("S")]
        S1 = 9,

        [Alias("2S")]
        S2 = 10,

        [Alias("3S")]
        S3 = 11,

        [Alias("4S")]
        S4 = 12,

        [Alias("3/0")]
        N30 = 13,

        [Alias("2/1")]
        N21 = 14,

        [Alias("3/1")]
        N31 = 15,

        [Alias("2/2")]
        N22 = 16,

        [Alias("3/2")]
        N32 = 17,

        [Alias("3/2+LFE(5.1)")]
        N32Lfe = 18,

        [Alias("S+M")]
        Sm = 19,

        [Alias("S+2M(S+D)")]
        S2M = 20,

        [Alias("5.1+S")]
        S51 = 21,

        [Alias("3/1+S")]
        S31 = 22,

        [Alias("3/2+S")]
        S32 = 23,

        /// <summary>
        /// Values 24 and 25 stand for counts beyond the M and S ranges above, and 26 covers any
        /// other mode.
        /// </summary>
        [Alias("9M Over(M Only)")]
        Over9M = 24,

        [Alias("5S Over(S Only)")]
        Over5S = 25,

        [Alias("other")]
        Other = 26,

        /// <summary>
        /// Extended sits at 31 rather than after 26, so 27 to 30 have no member.
        /// </summary>
        [Alias("Audio Mode(Extended)")]
        Extended = 31,

        /// <summary>
        /// '-'
        /// </summary>
        [Alias("---")]
        NotDetected = 255,
    }
}
