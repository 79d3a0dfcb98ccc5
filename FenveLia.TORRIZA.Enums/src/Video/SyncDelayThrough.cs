namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// SyncDelayThroughの状態
    /// </summary>
    public enum SyncDelayThrough {
        /// <summary>
        /// SyncDelayThrough - Through
        /// </summary>
        [Alias("Through")]
        Through = 0x00,

        /// <summary>
        /// SyncDelayThrough - Operate
        /// </summary>
        [Alias("Operate")]
        Operate = 0x01,
    }
}
