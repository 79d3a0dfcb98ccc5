/*
 * Color space selection with nine values: two named standards, five user slots, then Auto and
 * LineSelect, each aliased by its member name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// カラースペース (0, 1 は固定、2 からユーザー)
    /// </summary>
    public enum ColorSpace
    {
        [Alias("ARIB_BT2020")]
        ARIB_BT2020 = 0,

        [Alias("BT709")]
        BT709 = 1,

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

        /// <summary>
        /// Auto (7) and LineSelect (8) come after User05 (6), so they follow every user slot in
        /// numeric order.
        /// </summary>
        [Alias("Auto")]
        Auto = 7,

        [Alias("LineSelect")]
        LineSelect = 8,
    }
}
