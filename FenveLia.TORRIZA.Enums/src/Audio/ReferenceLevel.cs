namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// アナログ信号入出力レベル
    /// </summary>
    public enum ReferenceLevel
    {
        // <summary>
        // -18 dBFS
        // </summary>
        [Alias("-18 dBFS")]
        Minus18dB = 0,

        // <summary>
        // -20 dBFS
        // </summary>
        [Alias("-20 dBFS")]
        Minus20dB = 1,
    }
}
