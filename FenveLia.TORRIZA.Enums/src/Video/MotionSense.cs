namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// モーション検出モード
    /// </summary>
    public enum MotionSense {
        /// <summary>
        /// Adaptive
        /// </summary>
        [Alias("Adaptive")]
        Adaptive = 0x00,

        /// <summary>
        /// Field
        /// </summary>
        [Alias("Field")]
        Field = 0x01,

        /// <summary>
        /// Frame(Odd 1st)
        /// </summary>
        [Alias("Frame(Odd 1st)")]
        Odd = 0x02,

        /// <summary>
        /// Frame(Even 1st)
        /// </summary>
        [Alias("Frame(Even 1st)")]
        Even = 0x03,
    }
}
