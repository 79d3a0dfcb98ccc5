namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Noise Filter Type
    /// </summary>
    public enum NoiseFilterType {
        /// <summary>
        /// Auto
        /// </summary>
        [Alias("Auto")]
        Auto = 0x00,

        /// <summary>
        /// 2D
        /// </summary>
        [Alias("2D")]
        Dim2 = 0x01,

        /// <summary>
        /// 3D
        /// </summary>
        [Alias("3D")]
        Dim3 = 0x02,
    }
}
