namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HDMI Metadata Overwrite Gamut
    /// </summary>
    public enum HdmiMetadataGamut {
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
