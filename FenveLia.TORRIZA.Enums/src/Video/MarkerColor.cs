namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Set Color
    /// </summary>
    public enum MarkerColor {

        /// <summary>
        /// Red
        /// </summary>
        [Alias("Red")]
        Color1 = 0x00,

        /// <summary>
        /// Green
        /// </summary>
        [Alias("Green")]
        Color2 = 0x01,

        /// <summary>
        /// Blue
        /// </summary>
        [Alias("Blue")]
        Color3 = 0x02,

        /// <summary>
        /// "---"
        /// </summary>
        [Alias("---")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        Color4 = 0x03,

        /// <summary>
        /// "---"
        /// </summary>
        [Alias("---")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        Color5 = 0x04,

        /// <summary>
        /// "---"
        /// </summary>
        [Alias("---")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        Color6 = 0x05,

        /// <summary>
        /// "---"
        /// </summary>
        [Alias("---")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        Color7 = 0x06,

        /// <summary>
        /// "---"
        /// </summary>
        [Alias("---")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        Color8 = 0x07
    }
}
