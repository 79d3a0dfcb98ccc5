namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// OOTF Adjustment
    /// </summary>
    public enum OotfAdjustment {
        /// <summary>
        /// Disable
        /// </summary>
        [Alias("Disable")]
        Disable = 0x00,

        /// <summary>
        /// Inverse OOTF
        /// </summary>
        [Alias("Inverse OOTF")]
        Inverse = 0x01,

        /// <summary>
        /// OOTF
        /// </summary>
        [Alias("OOTF")]
        Ootf = 0x02,
    }
}
