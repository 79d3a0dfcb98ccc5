namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// フォーマットエラーステータスタイプ
    /// </summary>
    public enum FormatErrorStatus
    {
        // <summary>
        // "_"
        // </summary>
        [Alias("_")]
        Normal = 0,

        // <summary>
        // "Unknown"
        // </summary>
        [Alias("Unknown")]
        Unknown = 1,

        // <summary>
        // "Loss"
        // </summary>
        [Alias("Loss")]
        Loss = 2,

        // <summary>
        // "Bypass"
        // </summary>
        [Alias("Bypass")]
        Bypass = 3,

        // <summary>
        // "Not Supported"
        // </summary>
        [Alias("Not Supported")]
        NotSupported = 4,
    }
}
