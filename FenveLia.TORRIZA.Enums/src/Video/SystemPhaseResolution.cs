namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// System Phase Resolution
    /// </summary>
    public enum SystemPhaseResolution {
        /// <summary>
        /// HD 1080
        /// </summary>
        [Alias("HD 1080")]
        Hd1080 = 0x00,

        /// <summary>
        /// HD 720
        /// </summary>
        [Alias("HD 720")]
        Hd720 = 0x01,

        /// <summary>
        /// SD
        /// </summary>
        [Alias("SD")]
        Sd = 0x02
    }
}
