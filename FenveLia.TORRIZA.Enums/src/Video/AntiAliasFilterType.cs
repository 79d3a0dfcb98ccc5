/*
 * Anti-alias filter type: Type1 = 0 or Type2 = 1, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// アンチエイリアス フィルタタイプ
    /// </summary>
    public enum AntiAliasFilterType
    {
        [Alias("Type1")]
        Type1 = 0,

        [Alias("Type2")]
        Type2 = 1,
    }
}
