namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// MADI出力モード
    /// </summary>
    public enum MadiOutputMode
    {
        // <summary>
        // 56ch出力
        // </summary>
        [Alias("56ch Mode")]
        Mode56Ch = 0,

        // <summary>
        // 64ch出力
        // </summary>
        [Alias("64ch Mode")]
        Mode64Ch = 1,

        // <summary>
        // スルー
        // </summary>
        [Alias("Input Through")]
        ModeThrough = 2,

        // <summary>
        // 出力しない
        // </summary>
        [Alias("Output Disable")]
        ModeDisable = 3,
    }
}
