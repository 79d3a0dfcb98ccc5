/*
 * Converter source: BypassAth = 0 or Fs2 = 1, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// コンバーター ソース
    /// </summary>
    public enum ConverterSource
    {
        [Alias("BypassAth")]
        BypassAth = 0,

        [Alias("Fs2")]
        Fs2 = 1,
    }
}
