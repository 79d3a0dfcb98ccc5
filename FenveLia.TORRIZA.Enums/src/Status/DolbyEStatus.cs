namespace FenveLia.TORRIZA.Enums.Status
{

    /// <summary>
    /// Dolby Eフレームステータス
    /// </summary>
    public enum DolbyEStatus
    {
        // <summary>
        // ドルビーE出力可能
        // </summary>
        [Alias("Dolby E")]
        DolbyE = 0,

        // <summary>
        // ドルビーE 出力不可能
        // </summary>
        [Alias("Dolby E Error")]
        Error = 1,

        // <summary>
        // ドルビーE 出力不可能
        // </summary>
        [Alias("Non-Dolby E")]
        NoneDolbyE = 2,

        // <summary>
        // ドルビーE 出力不可能
        // </summary>
        [Alias("Dolby E")]
        OutOfRange = 3,
    }
}
