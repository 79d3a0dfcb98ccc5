/*
 * HDMI metadata gamut selection with eight values: Auto = 0, LineSelect = 1, User01 to User05 at 2
 * to 6, and Manual = 7. Unlike ColorSpace, Auto and LineSelect come before the user slots here.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// HDMI メタデータ Gamut 選択 (2 からユーザー)
    /// </summary>
    public enum HdmiMetadataGamutSelect
    {
        [Alias("Auto")]
        Auto = 0,

        [Alias("LineSelect")]
        LineSelect = 1,

        [Alias("User01")]
        User01 = 2,

        [Alias("User02")]
        User02 = 3,

        [Alias("User03")]
        User03 = 4,

        [Alias("User04")]
        User04 = 5,

        [Alias("User05")]
        User05 = 6,

        [Alias("Manual")]
        Manual = 7,
    }
}
