namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Video Operate Mode
    /// </summary>
    public enum VideoOperateModes {
        /// <summary>
        /// Bypass
        /// </summary>
        [Alias("Bypass")]
        Bypass = 0x00,

        /// <summary>
        /// Operate
        /// </summary>
        [Alias("Operate")]
        Operate = 0x01,
    }
}
