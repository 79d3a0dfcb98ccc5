namespace FenveLia.TORRIZA.Enums.Common
{
    /// <summary>
    /// フロントパネルオペレーション
    /// </summary>
    public enum FrontOperation
    {
        // <summary>
        // 通常
        // </summary>
        [Alias("Normal")]
        Normal = 0,

        // <summary>
        // ライブセイフ
        // </summary>
        [Alias("Live Safe")]
        LiveSafe = 1,
    }
}
