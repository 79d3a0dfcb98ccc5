namespace FenveLia.TORRIZA.Enums.Common
{
    /// <summary>
    /// Frame Delay
    /// </summary>
    public enum FrameDelayMode
    {
        // <summary>
        // Legacy
        // </summary>
        [Alias("Legacy")]
        Legacy = 0,

        // <summary>
        // Normal
        // </summary>
        [Alias("Normal")]
        Normal = 1,

    }
}
