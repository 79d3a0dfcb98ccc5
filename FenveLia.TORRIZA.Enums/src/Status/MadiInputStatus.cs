namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// MADI 入力 ステータス
    /// </summary>
    public enum MadiInputStatus
    {
        [Alias("Silence")]
        Silence = 0,

        [Alias("Present")]
        Present = 1,
    }
}
