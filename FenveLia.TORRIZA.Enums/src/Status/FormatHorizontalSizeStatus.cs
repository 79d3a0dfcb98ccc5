namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// フォーマット水平サイズステータスタイプ
    /// </summary>
    public enum FormatHorizontalSizeStatus
    {
        // <summary>
        // "_"
        // </summary>
        [Alias("_")]
        Unused = 0,

        // <summary>
        // "1920"
        // </summary>
        [Alias("1920")]
        Size1920 = 1,

        // <summary>
        // "2048"
        // </summary>
        [Alias("2048")]
        Size2048 = 2,

        // <summary>
        // "3840"
        // </summary>
        [Alias("3840")]
        Size3840 = 3,

        // <summary>
        // "4096"
        // </summary>
        [Alias("4096")]
        Size4096 = 4,
    }
}
