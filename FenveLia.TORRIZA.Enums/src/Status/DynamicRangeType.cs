namespace FenveLia.TORRIZA.Enums.Status
{

    /// <summary>
    /// ダイナミックレンジ
    /// </summary>
    public enum DynamicRangeType
    {
        // <summary>
        // SDR
        // </summary>
        [Alias("SDR")]
        Sdr = 0,

        // <summary>
        // HLG
        // </summary>
        [Alias("HLG")]
        Hlg = 1,

        // <summary>
        // PQ
        // </summary>
        [Alias("PQ")]
        Pq = 2,

        // <summary>
        // S-Log3
        // </summary>
        [Alias("S-Log3")]
        SLog = 3,

        /// <summary>
        /// HDR
        /// </summary>
        [Alias("HDR")]
        Other = 4,

        /// <summary>
        /// HLG-Live
        /// </summary>
        [Alias("HLG-Live")]
        HlgLive = 5,

        // <summary>
        // ----
        // </summary>
        [Alias("----")]
        Bypass = 0xffff,
    }
}
