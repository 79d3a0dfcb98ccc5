/*
 * 3D LUT gamma curve with three conversion values numbered 0 to 2, each aliased by its exact
 * member name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// 3D LUT ガンマカーブ
    /// </summary>
    public enum GammaCurve3D
    {
        [Alias("HLG_SDR22BT709")]
        HLG_SDR22BT709 = 0,

        [Alias("SDR22BT709_HLG")]
        SDR22BT709_HLG = 1,

        [Alias("SLOG3HDR_HLG2020")]
        SLOG3HDR_HLG2020 = 2,
    }
}
