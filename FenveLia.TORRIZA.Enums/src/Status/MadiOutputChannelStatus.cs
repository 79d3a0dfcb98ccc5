namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// MADI 出力チャンネル ステータス
    /// </summary>
    public enum MadiOutputChannelStatus
    {
        [Alias("Mute")]
        Mute = 0,

        [Alias("Present")]
        Present = 1,
    }
}
