/*
 * Dynamic range mode: SDR = 0 or HDR = 1.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// ダイナミックレンジ モード
    /// </summary>
    public enum DynamicRangeMode
    {
        [Alias("SDR")]
        SDR = 0,

        [Alias("HDR")]
        HDR = 1,
    }
}
