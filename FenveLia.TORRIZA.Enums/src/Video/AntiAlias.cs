/*
 * Anti-alias setting with a single value, Moderate = 0.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// アンチエイリアス
    /// </summary>
    public enum AntiAlias
    {
        [Alias("Moderate")]
        Moderate = 0,
    }
}
