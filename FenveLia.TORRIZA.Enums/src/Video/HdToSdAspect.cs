namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HD→SD Aspect
    /// </summary>
    public enum HdToSdAspect {
        /// <summary>
        /// (4:3) AFD
        /// </summary>
        [Alias("(4:3) AFD")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        StdAfd = 0x00,

        /// <summary>
        /// (4:3) AFD Alternative
        /// </summary>
        [Alias("(4:3) AFD Alternative")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        StdAfdAlternative = 0x01,


        /// <summary>
        /// (16:9) AFD
        /// </summary>
        [Alias("(16:9) AFD")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        WideAfd = 0x02,

        /// <summary>
        /// (16:9) AFD Alternative
        /// </summary>
        [Alias("(16:9) AFD Alternative")]
        [Ignore]
        [Filter(new string[] { "NotImpl" })]
        WideAfdAlternative = 0x03,

        /// <summary>
        /// (4:3) Letterbox 16:9 at top
        /// </summary>
        [Alias("(4:3) Letterbox 16:9 at top")]
        StdLetterbox16To9AtTop = 0x04,

        /// <summary>
        /// (4:3) Letterbox 14:9 at top
        /// </summary>
        [Alias("(4:3) Letterbox 14:9 at top")]
        StdLetterbox14To9AtTop = 0x05,

        /// <summary>
        /// (4:3) Letterbox greater than 16:9
        /// </summary>
        [Alias("(4:3) Letterbox greater than 16:9")]
        StdLetterboxGreaterThan16To9 = 0x06,

        /// <summary>
        /// (4:3) Full frame 4:3
        /// </summary>
        [Alias("(4:3) Full frame 4:3")]
        StdFullFrame4To3 = 0x07,

        /// <summary>
        /// (4:3) Letterbox 16:9 protected
        /// </summary>
        [Alias("(4:3) Letterbox 16:9 protected")]
        StdLetterbox16To9Protected = 0x08,

        /// <summary>
        /// (4:3) Letterbox 14:9
        /// </summary>
        [Alias("(4:3) Letterbox 14:9")]
        StdLetterbox14To9 = 0x09,

        /// <summary>
        /// (4:3) Full frame 4:3 Alternative 14:9
        /// </summary>
        [Alias("(4:3) Full frame 4:3 Alternative 14:9")]
        StdFullFrame4To3Alternative14To9 = 0x0A,

        /// <summary>
        /// (4:3) Letterbox 16:9 Alternative 14:9
        /// </summary>
        [Alias("(4:3) Letterbox 16:9 Alternative 14:9")]
        StdLetterbox16To9Alternative14To9 = 0x0B,

        /// <summary>
        /// (4:3) Letterbox 16:9 Alternative 4:3
        /// </summary>
        [Alias("(4:3) Letterbox 16:9 Alternative 4:3")]
        StdLetterbox16To9Alternative4To3 = 0x0C,

        /// <summary>
        /// (16:9) Letterbox greater than 16:9
        /// </summary>
        [Alias("(16:9) Letterbox greater than 16:9")]
        WideLetterboxGreaterThan16To9 = 0x0D,

        /// <summary>
        /// (16:9) Full frame 16:9
        /// </summary>
        [Alias("(16:9) Full frame 16:9")]
        WideFullFrame16To9 = 0x0E,

        /// <summary>
        /// (16:9) Pillarbox 4:3
        /// </summary>
        [Alias("(16:9) Pillarbox 4:3")]
        WidePillarbox4To3 = 0x0F,

        /// <summary>
        /// (16:9) Full frame protected
        /// </summary>
        [Alias("(16:9) Full frame protected")]
        WideFullFrameProtected = 0x10,

        /// <summary>
        /// (16:9) Pillarbox 14:9
        /// </summary>
        [Alias("(16:9) Pillarbox 14:9")]
        WidePillarbox14To9 = 0x11,

        /// <summary>
        /// (16:9) Pillarbox 4:3 Alternative 14:9
        /// </summary>
        [Alias("(16:9) Pillarbox 4:3 Alternative 14:9")]
        WidePillarbox14To3Alternative14To9 = 0x12,

        /// <summary>
        /// (16:9) Full frame 16:9 Alternative 14:9
        /// </summary>
        [Alias("(16:9) Full frame 16:9 Alternative 14:9")]
        WideFullframe16To9Alternative14To9 = 0x13,

        /// <summary>
        /// (16:9) Full frame 16:9 Alternative 4:3
        /// </summary>
        [Alias("(16:9) Full frame 16:9 Alternative 4:3")]
        WideFullframe16To9Alternative4To3 = 0x14,
    }
}
