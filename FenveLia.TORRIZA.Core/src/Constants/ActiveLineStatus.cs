/*
 * Enumerates active-line statuses with explicit values in steps of 32, each with two Alias
 * strings; the second is empty for most members.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    public enum ActiveLineStatus {
        [Alias("525/60", "")]
        Line487 = 0,

        [Alias("625/50", "")]
        Line576 = 32,

        [Alias("720", "")]
        Line720 = 64,

        [Alias("1035", "")]
        Line1035 = 96,

        /// <summary>
        /// Line1125 and Line1250 carry identical aliases, so the alias text alone cannot tell them
        /// apart.
        /// </summary>
        [Alias("1080", "2160")]
        Line1125 = 128,

        [Alias("1080", "2160")]
        Line1250 = 160,
    }
}
