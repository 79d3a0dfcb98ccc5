/*
 * Clip mode with three values numbered 0 to 2, each aliased by its member name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// クリップモード
    /// </summary>
    public enum ClipMode
    {
        [Alias("Linear")]
        Linear = 0,

        [Alias("SonyKnee")]
        SonyKnee = 1,

        [Alias("Y")]
        Y = 2,
    }
}
