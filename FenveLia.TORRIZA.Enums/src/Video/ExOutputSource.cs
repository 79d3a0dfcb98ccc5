namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// 拡張出力 ソース
    /// </summary>
    public enum ExOutputSource
    {
        [Alias("In1")]
        In1 = 0,

        [Alias("In2")]
        In2 = 1,
    }
}
