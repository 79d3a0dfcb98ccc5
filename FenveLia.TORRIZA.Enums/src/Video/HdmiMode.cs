namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HDMI Mode
    /// </summary>
    public enum HdmiMode {
        /// <summary>
        /// Auto
        /// </summary>
        [Alias("Auto")]
        Auto = 0x00,

        /// <summary>
        /// Manual
        /// </summary>
        [Alias("Manual")]
        Manual = 0x01,
    }
}
