namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Input UHD Link
    /// </summary>
    public enum InputUhdLink {
        /// <summary>
        /// Single Link
        /// </summary>
        [Alias("Single Link")]
        Single = 0x00,


        /// <summary>
        /// Dual Link
        /// </summary>
        [Alias("Dual Link")]
        Dual = 0x01,


        /// <summary>
        /// Quad Link
        /// </summary>
        [Alias("Quad Link")]
        Quad = 0x02
    }
}
