namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// MADI 入力チャンネル ステータス
    /// </summary>
    public enum MadiInputChannelStatus
    {
        [Alias("Silence")]
        Silence = 0,

        [Alias("Present")]
        Present = 1,
    }
}
