namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// フォーマット分割ステータスタイプ
    /// </summary>
    public enum FormatDivisionStatus
    {
        // <summary>
        // "_"
        // </summary>
        [Alias("_")]
        Unused = 0,

        // <summary>
        // "SQD"
        // </summary>
        [Alias("SQD")]
        Square = 1,

        // <summary>
        // "2SI"
        // </summary>
        [Alias("2SI")]
        TwoSi = 2,
    }
}
