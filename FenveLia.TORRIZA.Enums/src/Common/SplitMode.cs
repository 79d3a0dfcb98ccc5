namespace FenveLia.TORRIZA.Enums.Common
{
    /// <summary>
    /// スプリットモード
    /// </summary>
    public enum SplitMode
    {
        // <summary>
        // Operate
        // </summary>
        [Alias("Operate")]
        None = 0,

        // <summary>
        // V-Split
        // </summary>
        [Alias("V-Split")]
        Mode1 = 1,

        // <summary>
        // H-Split
        // </summary>
        [Alias("H-Split")]
        Mode2 = 2,

        // <summary>
        // Bypass
        // </summary>
        [Alias("Bypass")]
        Mode3 = 3,
    }
}
