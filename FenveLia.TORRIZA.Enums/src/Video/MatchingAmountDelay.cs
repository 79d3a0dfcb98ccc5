namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Matching Amount Delay
    /// </summary>
    public enum MatchingAmountDelay {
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
