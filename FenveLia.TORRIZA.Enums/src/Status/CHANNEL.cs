/*
 * Two channels, CH1 = 0 and CH2 = 1, each aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// チャンネル
    /// </summary>
    public enum CHANNEL
    {
        [Alias("CH1")]
        CH1 = 0,

        [Alias("CH2")]
        CH2 = 1,
    }
}
