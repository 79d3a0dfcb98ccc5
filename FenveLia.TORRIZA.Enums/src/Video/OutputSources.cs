namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Output Source
    /// </summary>
    public enum OutputSources {
        /// <summary>
        /// Proc.1
        /// </summary>
        [Alias("Proc.1")]
        ColorProcessor1 = 0x00,

        /// <summary>
        /// Proc.2
        /// </summary>
        [Alias("Proc.2")]
        ColorProcessor2 = 0x01,
    }
}
