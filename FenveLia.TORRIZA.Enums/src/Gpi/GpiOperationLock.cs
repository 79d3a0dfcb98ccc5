namespace FenveLia.TORRIZA.Enums.Gpi
{
    /// <summary>
    /// GPI 動作ロックモード
    /// </summary>
    public enum GpiOperationLock
    {
        // <summary>
        // アンロック
        // </summary>
        [Alias("Unlocked")]
        Unlocked = 0,

        // <summary>
        // ロック
        // </summary>
        [Alias("Locked")]
        Locked = 1,
    }
}
