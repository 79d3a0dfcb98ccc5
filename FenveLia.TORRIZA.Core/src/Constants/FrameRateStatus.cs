/*
 * Gives frame-rate statuses explicit values in steps of 4, each with four Alias strings, some left
 * empty.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    public enum FrameRateStatus {
        [Alias("60", "59.94", "", "")]
        Rate60 = 0,

        [Alias("50", "", "", "")]
        Rate50 = 4,

        /// <summary>
        /// Rate30 and Rate25 are the only members with a third alias.
        /// </summary>
        [Alias("30", "29.97", "60", "59.94")]
        Rate30 = 8,

        [Alias("25", "", "50", "")]
        Rate25 = 12,

        [Alias("24", "23.98", "", "")]
        Rate24 = 16,
    }
}
