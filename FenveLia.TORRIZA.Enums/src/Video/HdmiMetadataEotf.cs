namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HDMI Metadata EOTF
    /// </summary>
    public enum HdmiMetadataEotf {
        /// <summary>
        /// Trad Gamma SDR
        /// </summary>
        [Alias("Trad Gamma SDR")]
        TradGammaSdr = 0x00,


        /// <summary>
        /// Trad Gamma HDR
        /// </summary>
        [Alias("Trad Gamma HDR")]
        TradGammaHdr = 0x01,

        /// <summary>
        /// SMPTE 2084 (PQ)
        /// </summary>
        [Alias("SMPTE 2084 (PQ)")]
        Smpte2084Pq = 0x02,

        /// <summary>
        /// Hybrid Log-Gamma
        /// </summary>
        [Alias("Hybrid Log-Gamma")]
        HybridLogGamma = 0x03,


        /// <summary>
        /// Reserved [4]
        /// </summary>
        [Alias("Reserved [4]")]
        Reserved4 = 0x04,


        /// <summary>
        /// Reserved [5]
        /// </summary>
        [Alias("Reserved [5]")]
        Reserved5 = 0x05,


        /// <summary>
        /// Reserved [6]
        /// </summary>
        [Alias("Reserved [6]")]
        Reserved6 = 0x06,


        /// <summary>
        /// Reserved [7]
        /// </summary>
        [Alias("Reserved [7]")]
        Reserved7 = 0x07,
    }
}
