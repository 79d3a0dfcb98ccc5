/*
 * Maps each audio extended mode code to its display text through the Alias attribute: 0 shows as
 * Unused, 1 to 20 name channel layouts, and 255 shows as "---" when nothing is detected. Codes 21
 * to 254 have no member, so they have no alias here.
 */
namespace FenveLia.TORRIZA.Enums.Status
{

    /// <summary>
    /// オーディオ・エクステンドモードを返す
    /// </summary>
    public enum B39AudioExtendedMode
    {
        // <summary>
        // “0”
        // </summary>
        [Alias("Unused")]
        Unused = 0,

        [Alias("5.1+2S")]
        D51P2S = 1,

        [Alias("5.1+3S")]
        D51P3S = 2,

        [Alias("5.1+5.1")]
        D51P51 = 3,

        [Alias("5.1+5.1+S")]
        D51P51PS = 4,

        [Alias("5.1+5.1+2S")]
        D51P51P2S = 5,

        /// <summary>
        /// Values 1 to 5 use a 5.1 base, and the 7.1-based layouts run from 6 to 14.
        /// </summary>
        [Alias("7.1")]
        D71 = 6,

        [Alias("7.1+S")]
        D71PS = 7,

        [Alias("7.1+2S")]
        D71P2S = 8,

        [Alias("7.1+3S")]
        D71P3S = 9,

        [Alias("7.1+5.1")]
        D71P51 = 10,

        [Alias("7.1+5.1+S")]
        D71P51PS = 11,

        [Alias("7.1+5.1+2S")]
        D71P51P2S = 12,

        [Alias("7.1+5.1+5.1")]
        D71P51P51 = 13,

        [Alias("7.1+5.1+5.1+S")]
        D71P51P51PS = 14,

        /// <summary>
        /// The 22.2-based layouts run from 15 to 20, the last value before 255.
        /// </summary>
        [Alias("22.2")]
        D222 = 15,

        [Alias("22.2+S")]
        D222PS = 16,

        [Alias("22.2+2S")]
        D222P2S = 17,

        [Alias("22.2+3S")]
        D222P3S = 18,

        [Alias("22.2+5.1")]
        D222P51 = 19,

        [Alias("22.2+5.1+S")]
        D222P51PS = 20,

        /// <summary>
        /// '-'
        /// </summary>
        [Alias("---")]
        NotDetected = 255,
    }
}
