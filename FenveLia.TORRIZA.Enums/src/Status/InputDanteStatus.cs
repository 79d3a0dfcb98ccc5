namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// Dante 入力 ステータス
    /// </summary>
    public enum InputDanteStatus
    {
        [Alias("Silence")]
        Silence = 0,

        [Alias("Present")]
        Present = 1,
    }
}
