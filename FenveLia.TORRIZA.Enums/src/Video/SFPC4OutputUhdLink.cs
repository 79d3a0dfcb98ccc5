namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Output UHD Link
    /// </summary>
    public enum SFPC4OutputUhdLink {
        /// <summary>
        /// Single Link
        /// </summary>
        [Alias("Single Link")]
        SingleLink = 0x00,

        /// <summary>
        /// Dual Link
        /// </summary>
        [Alias("Dual Link")]
        DualLink = 0x01,

        /// <summary>
        /// Quad Link
        /// </summary>
        [Alias("Quad Link")]
        QuadLink = 0x02,
    }
}
