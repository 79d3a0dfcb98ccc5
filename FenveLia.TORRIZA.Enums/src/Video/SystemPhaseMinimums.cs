namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// System Phase Minimum
    /// </summary>
    public enum SystemPhaseMinimums {
        /// <summary>
        /// OFF
        /// </summary>
        [Alias("OFF")]
        Off = 0x00,

        /// <summary>
        /// ON
        /// </summary>
        [Alias("ON")]
        On = 0x01,
    }
}
