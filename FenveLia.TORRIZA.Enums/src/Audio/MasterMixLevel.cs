namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// マスターMIXレベル
    /// </summary>
    public enum MasterMixLevel
    {
        // <summary>
        // -3dB
        // </summary>
        [Alias("-3dB")]
        Minus3dB = 0,

        // <summary>
        // 0dB
        // </summary>
        [Alias("0dB")]
        Minus0dB = 1,

        // <summary>
        // 自動
        // </summary>
        [Alias("Auto")]
        Auto = 2,
    }
}
