/*
 * Priority mode with hex values: Single = 0x00 and Dual = 0x01.
 */
namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Priority Mode
    /// </summary>
    public enum PriorityMode {
        [Alias("Single")]
        Single = 0x00,

        [Alias("Dual")]
        Dual = 0x01,
    }
}
