namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Test Signal
    /// </summary>
    public enum TestSignal {
        /// <summary>
        /// Disable
        /// </summary>
        [Alias("Disable")]
        Off = 0x00,

        /// <summary>
        /// 100% Color Bar
        /// </summary>
        [Alias("100% Color Bar")]
        ColorBar100 = 0x01,

        /// <summary>
        /// 75% Color Bar
        /// </summary>
        [Alias("75% Color Bar")]
        ColorBar75 = 0x02,

        /// <summary>
        /// Noise
        /// </summary>
        [Alias("Noise")]
        Noise = 0x03,

        /// <summary>
        /// Ramp
        /// </summary>
        [Alias("Ramp")]
        Ramp = 0x04,
    }
}
