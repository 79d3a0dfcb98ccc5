/*
 * Gamma curve choice: Curve1 = 0 or Curve2 = 1.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// ガンマカーブ
    /// </summary>
    public enum GammaCurve
    {
        [Alias("Curve1")]
        Curve1 = 0,

        [Alias("Curve2")]
        Curve2 = 1,
    }
}
