namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Scaling Enable
    /// </summary>
    public enum ScalingEnable {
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
