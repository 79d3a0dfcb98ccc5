namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// AES 入力 ステータス
    /// </summary>
    public enum InputAesStatus
    {
        [Alias("Silence")]
        Silence = 0,

        [Alias("Present")]
        Present = 1,
    }
}
