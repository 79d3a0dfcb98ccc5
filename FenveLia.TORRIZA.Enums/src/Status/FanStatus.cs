namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// ファン ステータス
    /// </summary>
    public enum FanStatus
    {
        // <summary>
        // Stopped
        // </summary>
        [Alias("Stopped")]
        Stopped = 0,

        // <summary>
        // Normal
        // </summary>
        [Alias("Normal")]
        Normal = 1,
    }
}
