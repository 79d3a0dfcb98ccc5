/*
 * Embedded output audio state: Mute = 0 or Present = 1, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// エンベデッド出力 ステータス
    /// </summary>
    public enum OutputEmbeddedStatus
    {
        [Alias("Mute")]
        Mute = 0,

        [Alias("Present")]
        Present = 1,
    }
}
