namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// OOTF SystemGamma
    /// </summary>
    public enum OotfSystemGamma {
        /// <summary>
        /// 1.1
        /// </summary>
        [Alias("1.1")]
        Gamma11 = 0x00,

        /// <summary>
        /// 1.2
        /// </summary>
        [Alias("1.2")]
        Gamma12 = 0x01,

        /// <summary>
        /// 1.3
        /// </summary>
        [Alias("1.3")]
        Gamma13 = 0x02,

        /// <summary>
        /// 1.4
        /// </summary>
        [Alias("1.4")]
        Gamma14 = 0x03,

        /// <summary>
        /// 1.5
        /// </summary>
        [Alias("1.5")]
        Gamma15 = 0x04,
    }
}
