/*
 * Horizontal format size: Size1920 = 0 or Size2048 = 1, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// フォーマット 水平サイズ
    /// </summary>
    public enum FormatHorizontalSize
    {
        [Alias("Size1920")]
        Size1920 = 0,

        [Alias("Size2048")]
        Size2048 = 1,
    }
}
