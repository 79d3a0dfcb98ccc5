namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// SD→HD Aspect
    /// </summary>
    public enum SdToHdAspect {
        /// <summary>
        /// (16:9) AFD
        /// </summary>
        [Alias("(16:9) AFD")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        WideAfd = 0x00,

        /// <summary>
        /// (16:9) AFD Alternative
        /// </summary>
        [Alias("(16:9) AFD Alternative")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        WideAfdAlternative = 0x01,


        /// <summary>
        /// (16:9) Letterbox greater than 16:9
        /// </summary>
        [Alias("(16:9) Letterbox greater than 16:9")]
        WideLetterboxGreaterThan16To9 = 0x02,

        /// <summary>
        /// (16:9) Full frame 16:9
        /// </summary>
        [Alias("(16:9) Full frame 16:9")]
        WideFullFrame16To9 = 0x03,

        /// <summary>
        /// (16:9) Pillarbox 4:3
        /// </summary>
        [Alias("(16:9) Pillarbox 4:3")]
        WidePillarbox4To3 = 0x04,

        /// <summary>
        /// (16:9) Full frame protected
        /// </summary>
        [Alias("(16:9) Full frame protected")]
        WideFullFrameProtected = 0x05,

        /// <summary>
        /// (16:9) Pillarbox 14:9
        /// </summary>
        [Alias("(16:9) Pillarbox 14:9")]
        WidePillarbox14To9 = 0x06,

        /// <summary>
        /// (16:9) Pillarbox 4:3 Alternative 14:9
        /// </summary>
        [Alias("(16:9) Pillarbox 4:3 Alternative 14:9")]
        WidePillarbox14To3Alternative14To9 = 0x07,

        /// <summary>
        /// (16:9) Full frame 16:9 Alternative 14:9
        /// </summary>
        [Alias("(16:9) Full frame 16:9 Alternative 14:9")]
        WideFullframe16To9Alternative14To9 = 0x08,

        /// <summary>
        /// (16:9) Full frame 16:9 Alternative 4:3
        /// </summary>
        [Alias("(16:9) Full frame 16:9 Alternative 4:3")]
        WideFullframe16To9Alternative4To3 = 0x09,
    }
}
