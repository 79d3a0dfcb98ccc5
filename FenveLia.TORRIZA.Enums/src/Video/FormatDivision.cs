/*
 * Format division: NONE = 0 or MappingSrial = 1, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// フォーマット 分割
    /// </summary>
    public enum FormatDivision
    {
        [Alias("NONE")]
        NONE = 0,

        [Alias("MappingSrial")]
        MappingSrial = 1,
    }
}
