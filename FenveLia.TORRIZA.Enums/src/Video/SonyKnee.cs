namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Sony SLCニー
    /// </summary>
    public enum SonyKnee {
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
