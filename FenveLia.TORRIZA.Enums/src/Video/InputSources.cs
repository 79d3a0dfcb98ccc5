namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Input Source
    /// </summary>
    public enum InputSources {
        /// <summary>
        /// IN 1
        /// </summary>
        [Alias("IN 1")]
        Sdi1 = 0x00,

        /// <summary>
        /// IN 2
        /// </summary>
        [Alias("IN 2")]
        Sdi2 = 0x01,

        /// <summary>
        /// HDMI IN
        /// </summary>
        [Alias("HDMI IN")]
        Hdmi = 0x02,

        /// <summary>
        /// EX3G (IN 1)
        /// </summary>
        [Alias("EX3G (IN 1)")]
        [Filter(new string[] { "FA-96EX3G44-R", "FA-96SFPC4-RX1" })]
        SlotA1 = 0x05,

        /// <summary>
        /// EX3G (IN 2)
        /// </summary>
        [Alias("EX3G (IN 2)")]
        [Filter(new string[] { "FA-96EX3G44-R", "FA-96SFPC4-RX1" })]
        SlotA2 = 0x06,

        /// <summary>
        /// EX3G (IN 3)
        /// </summary>
        [Alias("EX3G (IN 3)")]
        [Filter(new string[] { "FA-96EX3G44-R", "FA-96SFPC4-RX2" })]
        SlotA3 = 0x07,

        /// <summary>
        /// EX3G (IN 4)
        /// </summary>
        [Alias("EX3G (IN 4)")]
        [Filter(new string[] { "FA-96EX3G44-R", "FA-96SFPC4-RX2" })]
        SlotA4 = 0x08,
    }
}
