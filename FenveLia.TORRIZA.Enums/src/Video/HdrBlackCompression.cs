namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HDR Black Compression
    /// </summary>
    public enum HdrBlackCompression {
        /// <summary>
        /// Disable
        /// </summary>
        [Alias("Disable")]
        Disable = 0x00,

        /// <summary>
        /// Enable
        /// </summary>
        [Alias("Enable")]
        Enable = 0x01,
    }
}
