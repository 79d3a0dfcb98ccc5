namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// フォーマットスタンダードステータスタイプ
    /// </summary>
    public enum FormatStandardStatus
    {
        // <summary>
        // "525/59.94I"
        // </summary>
        [Alias("525/59.94i")]
        Std525 = 0,

        // <summary>
        // "625/50I"
        // </summary>
        [Alias("625/50i")]
        Std625 = 1,

        // <summary>
        // "720"
        // </summary>
        [Alias("720")]
        Std720 = 2,

        // <summary>
        // "1080"
        // </summary>
        [Alias("1080")]
        Std1080 = 3,

        // <summary>
        // "2160"
        // </summary>
        [Alias("2160")]
        Std2160 = 4,
    }
}
