namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// OOTF RGB
    /// </summary>
    public enum OotfRGB {
        /// <summary>
        /// Adjustment
        /// </summary>
        [Alias("Adjustment")]
        Adjustment = 0x00,

        /// <summary>
        /// SR-Live
        /// </summary>
        [Alias("SR-Live")]
        SrLive = 0x01,
    }
}
