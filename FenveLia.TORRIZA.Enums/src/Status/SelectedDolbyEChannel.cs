namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// 選択中の Dolby E チャンネル
    /// </summary>
    public enum SelectedDolbyEChannel
    {
        [Alias("None")]
        None = 0,

        [Alias("Art")]
        Art = 1,

        [Alias("Invalid")]
        Invalid = 2,
    }
}
