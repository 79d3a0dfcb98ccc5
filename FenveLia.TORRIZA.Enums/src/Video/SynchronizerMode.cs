namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Synchronizer Mode
    /// </summary>
    public enum SynchronizerMode {
        /// <summary>
        /// Frame
        /// </summary>
        [Alias("Frame")]
        Frame = 0x00,

        /// <summary>
        /// Line
        /// </summary>
        [Alias("Line")]
        Line = 0x01,

        /// <summary>
        /// AVDL
        /// </summary>
        [Alias("AVDL")]
        Avdl = 0x02,

        /// <summary>
        /// Line (Min)
        /// </summary>
        [Alias("Line (Min)")]
        Minimum = 0x03,
    }
}
