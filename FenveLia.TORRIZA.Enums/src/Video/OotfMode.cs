namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// OOTF Mode
    /// </summary>
    public enum OotfMode {
        /// <summary>
        /// Disable
        /// </summary>
        [Alias("Disable")]
        Disable = 0x00,

        /// <summary>
        /// OOTF Enable
        /// </summary>
        [Alias("Enable")]
        Ootf = 0x01,

        /// <summary>
        /// Inverse OOTF Enable
        /// </summary>
        [Alias("Enable")]
        InverseOotf = 0x02,
    }
}
