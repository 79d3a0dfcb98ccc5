/*
 * Freeze mode: Field = 0 or Frame = 1.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// フリーズモード
    /// </summary>
    public enum FreezeMode
    {
        [Alias("Field")]
        Field = 0,

        [Alias("Frame")]
        Frame = 1,
    }
}
