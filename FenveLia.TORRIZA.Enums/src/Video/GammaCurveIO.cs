/*
 * Input and output gamma curve: None = 0, Linear = 1, then two SDI conversion curves at 2 and 3,
 * each aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// 入出力ガンマカーブ
    /// </summary>
    public enum GammaCurveIO
    {
        [Alias("None")]
        None = 0,

        [Alias("Linear")]
        Linear = 1,

        [Alias("SDI_HLG_SDR_SONY")]
        SDI_HLG_SDR_SONY = 2,

        [Alias("SDI_SLOG3_SDR_LIVE")]
        SDI_SLOG3_SDR_LIVE = 3,
    }
}
