/*
 * Format frame rate: FrRateP60 = 0 or Hz59_94 = 1, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// フォーマット フレームレート
    /// </summary>
    public enum FormatFrameRate
    {
        [Alias("FrRateP60")]
        FrRateP60 = 0,

        [Alias("Hz59_94")]
        Hz59_94 = 1,
    }
}
