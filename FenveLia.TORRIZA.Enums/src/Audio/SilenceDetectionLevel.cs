namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// サイレンス検出レベル
    /// </summary>
    public enum SilenceDetectionLevel
    {
        // <summary>
        // -48 dBFS
        // </summary>
        [Alias("-48 dBFS")]
        Minus48dB = 0,

        // <summary>
        // -54 dBFS
        // </summary>
        [Alias("-54 dBFS")]
        Minus54dB = 1,

        // <summary>
        // -60 dBFS
        // </summary>
        [Alias("-60 dBFS")]
        Minus60dB = 2,

        // <summary>
        // -66 dBFS
        // </summary>
        [Alias("-66 dBFS")]
        Minus66dB = 3,

        // <summary>
        // -72 dBFS
        // </summary>
        [Alias("-72 dBFS")]
        Minus72dB = 4,
    }
}
