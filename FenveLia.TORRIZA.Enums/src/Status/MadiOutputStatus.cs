namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// MADI 出力 ステータス
    /// </summary>
    public enum MadiOutputStatus
    {
        [Alias("Mute")]
        Mute = 0,

        [Alias("Present")]
        Present = 1,
    }
}
