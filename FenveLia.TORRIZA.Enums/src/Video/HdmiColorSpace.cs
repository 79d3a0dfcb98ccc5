namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HDMI Color Space
    /// </summary>
    public enum HdmiColorSpace {
        /// <summary>
        /// YCbCr
        /// </summary>
        [Alias("YCbCr")]
        YCbCr = 0x00,

        /// <summary>
        /// RGB
        /// </summary>
        [Alias("RGB")]
        Rgb = 0x01,
    }
}
