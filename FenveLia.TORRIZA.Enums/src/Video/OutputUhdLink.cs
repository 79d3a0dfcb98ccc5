namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Output UHD Link
    /// </summary>
    public enum OutputUhdLink {
        /// <summary>
        /// Single Link
        /// </summary>
        [Alias("Single Link")]
        SingleLink = 0x00,

        /// <summary>
        /// Dual Link 1 + 2
        /// </summary>
        [Alias("Dual Link 1 + 2")]
        [Filter(new string[] { "OPT4K" })]
        DualLink1To2 = 0x01,

        /// <summary>
        /// Quad Link 1 + 2
        /// </summary>
        [Alias("Quad Link 1 + 2")]
        [Filter(new string[] { "OPT4K" })]
        QuadLink1To2 = 0x02,

        /// <summary>
        /// Quad Link 3 + 4
        /// </summary>
        [Alias("Quad Link 3 + 4")]
        [Filter(new string[] { "OPT4K" })]
        QuadLink3To4 = 0x03,
    }
}
