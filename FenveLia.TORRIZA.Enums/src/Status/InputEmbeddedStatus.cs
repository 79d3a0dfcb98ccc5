/*
 * Embedded input audio state: Silence = 0 or Present = 1, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// エンベデッド入力 ステータス
    /// </summary>
    public enum InputEmbeddedStatus
    {
        [Alias("Silence")]
        Silence = 0,

        [Alias("Present")]
        Present = 1,
    }
}
