namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// アドバンスド アンチエイリアス 周波数
    /// </summary>
    public enum AntiAliasFrequency
    {
        [Alias("Low")]
        Low = 0,

        [Alias("High")]
        High = 1,
    }
}
