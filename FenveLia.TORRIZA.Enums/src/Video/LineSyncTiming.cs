namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// ラインシンクタイミング
    /// </summary>
    public enum LineSyncTiming {
        /// <summary>
        /// -0.2H - +0.8H
        /// </summary>
        [Alias("-0.2H - +0.8H")]
        M2HtoP8H = 0x00,

        /// <summary>
        /// -0.3H - +0.7H
        /// </summary>
        [Alias("-0.3H - +0.7H")]
        M3HtoP7H = 0x01,

        /// <summary>
        /// -0.4H - +0.6H
        /// </summary>
        [Alias("-0.4H - +0.6H")]
        M4HtoP6H = 0x02,

        /// <summary>
        /// -0.5H - +0.5H
        /// </summary>
        [Alias("-0.5H - +0.5H")]
        M5HtoP5H = 0x03,

        /// <summary>
        /// -0.6H - +0.4H
        /// </summary>
        [Alias("-0.6H - +0.4H")]
        M6HtoP4H = 0x04,

        /// <summary>
        /// -0.7H - +0.3H
        /// </summary>
        [Alias("-0.7H - +0.3H")]
        M7HtoP3H = 0x05,

        /// <summary>
        /// -0.8H - +0.2H
        /// </summary>
        [Alias("-0.8H - +0.2H")]
        M8HtoP2H = 0x06,
    }
}
