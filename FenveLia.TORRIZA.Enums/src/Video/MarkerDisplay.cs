namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Display Set
    /// </summary>
    public enum MarkerDisplay {
        /// <summary>
        /// Disable
        /// </summary>
        [Alias("Disable")]
        Disable = 0x00,

        /// <summary>
        /// Luminance
        /// </summary>
        [Alias("Luminance")]
        Luminance = 0x01,

        /// <summary>
        /// Gamut
        /// </summary>
        [Alias("Gamut")]
        Gamut = 0x02,
    }
}
