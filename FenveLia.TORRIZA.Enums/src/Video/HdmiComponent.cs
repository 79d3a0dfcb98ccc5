/*
 * HDMI component format: Rgb = 0, YCbCr444 = 1 or YCbCr422 = 2, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// HDMI コンポーネント
    /// </summary>
    public enum HdmiComponent
    {
        [Alias("Rgb")]
        Rgb = 0,

        [Alias("YCbCr444")]
        YCbCr444 = 1,

        [Alias("YCbCr422")]
        YCbCr422 = 2,
    }
}
