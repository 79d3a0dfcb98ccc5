namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HDMI Metadata Overwrite
    /// </summary>
    public enum HdmiMetadataOverwrite {
        /// <summary>
        /// SDR or HDR
        /// </summary>
        [Alias("Auto")]
        Auto = 0x00,

        /// <summary>
        /// HDR
        /// </summary>
        [Alias("Manual")]
        Manual = 1,
    }
}
