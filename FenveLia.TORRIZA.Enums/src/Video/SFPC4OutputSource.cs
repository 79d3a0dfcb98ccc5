namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Output Source
    /// </summary>
    public enum SFPC4OutputSource {
        /// <summary>
        /// Source1
        /// </summary>
        [Alias("Source1")]
        Source1 = 0x00,

        /// <summary>
        /// Source2
        /// </summary>
        [Alias("Source2")]
        [Filter(new string[] { nameof(PriorityMode.Dual) })]
        Source2 = 0x01,

        /// <summary>
        /// Source3
        /// </summary>
        [Alias("Source3")]
        [Filter(new string[] { nameof(PriorityMode.Single) })]
        Source3 = 0x02,

        /// <summary>
        /// Source4
        /// </summary>
        [Alias("Source4")]
        [Filter(new string[] { nameof(PriorityMode.Single) })]
        Source4 = 0x03,
    }
}
