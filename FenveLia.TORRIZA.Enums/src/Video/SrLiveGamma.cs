namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Sony SLCガンマ
    /// </summary>
    public enum SrLiveGamma {
        /// <summary>
        /// STANDARD 1
        /// </summary>
        [Alias("STANDARD 1")]
        Standard1 = 0x00,

        /// <summary>
        /// STANDARD 2
        /// </summary>
        [Alias("STANDARD 2")]
        Standard2 = 0x01,

        /// <summary>
        /// STANDARD 3
        /// </summary>
        [Alias("STANDARD 3")]
        Standard3 = 0x02,

        /// <summary>
        /// STANDARD 4
        /// </summary>
        [Alias("STANDARD 4")]
        Standard4 = 0x03,

        /// <summary>
        /// STANDARD 5
        /// </summary>
        [Alias("STANDARD 5")]
        Standard5 = 0x04,

        /// <summary>
        /// STANDARD 6
        /// </summary>
        [Alias("STANDARD 6")]
        Standard6 = 0x05,

        /// <summary>
        /// STANDARD 7
        /// </summary>
        [Alias("STANDARD 7")]
        Standard7 = 0x06,


        /// <summary>
        /// HYPER 1
        /// </summary>
        [Alias("HYPER 1")]
        Hyper1 = 0x07,

        /// <summary>
        /// HYPER 2
        /// </summary>
        [Alias("HYPER 2")]
        Hyper2 = 0x08,

        /// <summary>
        /// HYPER 3
        /// </summary>
        [Alias("HYPER 3")]
        Hyper3 = 0x09,

        /// <summary>
        /// HYPER 4
        /// </summary>
        [Alias("HYPER 4")]
        Hyper4 = 0x0A,
    }
}
