namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// Dante 出力 ステータス
    /// </summary>
    public enum OutputDanteStatus
    {
        [Alias("Mute")]
        Mute = 0,

        [Alias("Present")]
        Present = 1,
    }
}
