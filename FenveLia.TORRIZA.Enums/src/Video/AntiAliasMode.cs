namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// アドバンスド アンチエイリアス モード
    /// </summary>
    public enum AntiAliasMode
    {
        [Alias("Auto")]
        Auto = 0,

        [Alias("Manual")]
        Manual = 1,
    }
}
