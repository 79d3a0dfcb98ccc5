namespace FenveLia.TORRIZA.Enums.EventMemory
{
    /// <summary>
    /// イベント ロード モード
    /// </summary>
    public enum EventLoadMode
    {
        // <summary>
        // 全て
        // </summary>
        [Alias("All")]
        All = 0,

        // <summary>
        // FS 1 からのみ
        // </summary>
        [Alias("FS 1 Only")]
        Fs1 = 1,

        // <summary>
        // FS 2 からのみ
        // </summary>
        [Alias("FS 2 Only")]
        Fs2 = 2,
    }
}
