namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// AES 出力 ステータス
    /// </summary>
    public enum OutputAesStatus
    {
        [Alias("Mute")]
        Mute = 0,

        [Alias("Present")]
        Present = 1,
    }
}
