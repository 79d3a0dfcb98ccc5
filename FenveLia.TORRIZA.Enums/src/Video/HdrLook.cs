namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HDR Look種別
    /// </summary>
    public enum HdrLook {
        /// <summary>
        /// Live
        /// </summary>
        [Alias("Live")]
        Live = 0x00,

        /// <summary>
        /// Mild
        /// </summary>
        [Alias("Mild")]
        Mild = 0x01,

        /// <summary>
        /// Natural
        /// </summary>
        [Alias("Natural")]
        Natural = 0x02
    }
}
