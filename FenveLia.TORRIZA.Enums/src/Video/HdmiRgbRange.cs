namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// RGB Range (RGB only)
    /// </summary>
    public enum HdmiRgbRange {
        /// <summary>
        /// Limited
        /// </summary>
        [Alias("Limited")]
        Limited = 0x00,

        /// <summary>
        /// Full
        /// </summary>
        [Alias("Full")]
        Full = 0x01,
    }
}
