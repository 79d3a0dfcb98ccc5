namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// SD Input Aspect
    /// </summary>
    public enum SdInputAspect {
        /// <summary>
        /// 4:3
        /// </summary>
        [Alias("4:3")]
        Std = 0x00,

        /// <summary>
        /// 16:9
        /// </summary>
        [Alias("16:9")]
        Wide = 0x01,
    }
}
