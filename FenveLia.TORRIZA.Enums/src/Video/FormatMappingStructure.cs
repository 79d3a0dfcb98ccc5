/*
 * Format mapping structure: Default = 0 or VancPktMap = 1, each aliased by its name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// フォーマット マッピング構造
    /// </summary>
    public enum FormatMappingStructure
    {
        [Alias("Default")]
        Default = 0,

        [Alias("VancPktMap")]
        VancPktMap = 1,
    }
}
