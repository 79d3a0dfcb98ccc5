/*
 * Converter delay mode: Normal = 0 or Fade = 1.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// コンバーター ディレイ
    /// </summary>
    public enum ConverterDelay
    {
        [Alias("Normal")]
        Normal = 0,

        [Alias("Fade")]
        Fade = 1,
    }
}
