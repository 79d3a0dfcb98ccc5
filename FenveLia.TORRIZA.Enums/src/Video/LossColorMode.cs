namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Loss時背景カラー
    /// </summary>
    public enum LossColorMode {
        /// <summary>
        /// Black
        /// </summary>
        Black = 0x00,

        /// <summary>
        /// Blue
        /// </summary>
        Blue = 0x01,

        /// <summary>
        /// Red
        /// </summary>
        Red = 0x02,

        /// <summary>
        /// Magenta
        /// </summary>
        Magenta = 0x03,

        /// <summary>
        /// Green
        /// </summary>
        Green = 0x04,

        /// <summary>
        /// Cyan
        /// </summary>
        Cyan = 0x05,

        /// <summary>
        /// Yellow
        /// </summary>
        Yellow = 0x06,
    }
}
