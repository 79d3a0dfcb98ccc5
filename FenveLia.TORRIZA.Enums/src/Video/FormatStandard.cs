/*
 * Format standard in four values: Auto = 0, then Sdi, HFrame720 and UHD_60 at 1 to 3, aliased by
 * name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// フォーマット スタンダード
    /// </summary>
    public enum FormatStandard
    {
        [Alias("Auto")]
        Auto = 0,

        [Alias("Sdi")]
        Sdi = 1,

        [Alias("HFrame720")]
        HFrame720 = 2,

        [Alias("UHD_60")]
        UHD_60 = 3,
    }
}
