namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HDMI Colorimetry
    /// </summary>
    public enum HdmiColorimetry {
        /// <summary>
        /// BT.709
        /// </summary>
        [Alias("BT.709")]
        Bt709 = 0x00,

        /// <summary>
        /// BT.2020
        /// </summary>
        [Alias("BT.2020")]
        Bt2020 = 0x01,
    }
}
