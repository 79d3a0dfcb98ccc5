namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// アドバンスド アンチエイリアス レベル
    /// </summary>
    public enum AntiAliasLevel
    {
        [Alias("Low")]
        Low = 0,

        [Alias("High")]
        High = 1,
    }
}
