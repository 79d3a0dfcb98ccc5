namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// サラウンドダウンミックスレベル
    /// </summary>
    public enum SurroundMixLevel
    {
        // <summary>
        // -3dB
        // </summary>
        [Alias("-3dB")]
        Minus3dB = 0,

        // <summary>
        // -6dB
        // </summary>
        [Alias("-6dB")]
        Minus6dB = 1,

        // <summary>
        // -9dB
        // </summary>
        [Alias("-9dB")]
        Minus9dB = 2,

        // <summary>
        // OFF
        // </summary>
        [Alias("Off")]
        Off = 3,
    }
}
