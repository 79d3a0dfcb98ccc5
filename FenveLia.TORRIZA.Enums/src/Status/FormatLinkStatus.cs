namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// フォーマットリンクステータスタイプ
    /// </summary>
    public enum FormatLinkStatus
    {
        // <summary>
        // "_"
        // </summary>
        [Alias("_")]
        Unused = 0,

        // <summary>
        // "Link 1"
        // </summary>
        [Alias("Link 1")]
        Link1 = 1,

        // <summary>
        // "Link 2"
        // </summary>
        [Alias("Link 2")]
        Link2 = 2,

        // <summary>
        // "Link 3"
        // </summary>
        [Alias("Link 3")]
        Link3 = 3,

        // <summary>
        // "Link 4"
        // </summary>
        [Alias("Link 4")]
        Link4 = 4,
    }
}
