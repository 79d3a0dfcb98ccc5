/*
 * Genlock source: Internal = 0 or External = 1, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// ゲンロック出力 ソース
    /// </summary>
    public enum GenlockSource
    {
        [Alias("Internal")]
        Internal = 0,

        [Alias("External")]
        External = 1,
    }
}
