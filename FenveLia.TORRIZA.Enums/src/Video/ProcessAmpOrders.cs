namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// ProcAmpのオーダー
    /// </summary>
    public enum ProcessAmpOrders {
        /// <summary>
        /// ProcAmpのオーダー - Pre-process
        /// </summary>
        [Alias("Pre-process")]
        Pre = 0x00,

        /// <summary>
        /// ProcAmpのオーダー - Post-process
        /// </summary>
        [Alias("Post-process")]
        Post = 0x01,
    }
}
