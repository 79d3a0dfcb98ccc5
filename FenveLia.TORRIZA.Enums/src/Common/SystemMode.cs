namespace FenveLia.TORRIZA.Enums.Common
{
    /// <summary>
    /// システムモード
    /// </summary>
    public enum SystemMode
    {
        // <summary>
        // UHD2SDI
        // </summary>
        [Alias("Simul 4K/HD")]
        Default = 0,

        // <summary>
        // HDMI2SDI
        // </summary>
        [Alias("Dual HD")]
        Hdx2 = 1,

        /// <summary>
        /// 3D-LUT
        /// </summary>
        [Alias("3D-LUT")]
        Lut3D = 2,

        /// <summary>
        /// Config
        /// </summary>
        [Alias("Config")]
        Config = 3,

        /// <summary>
        /// Audio
        /// </summary>
        [Alias("Audio")]
        Audio = 4,

        /// <summary>
        /// Pattern generate
        /// </summary>
        [Alias("Pattern Generate")]
        PatternGenerate = 5,
    }
}
