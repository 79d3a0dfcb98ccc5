namespace FenveLia.TORRIZA.Enums.Gpi
{
    /// <summary>
    /// GPI 反転情報
    /// </summary>
    public enum GpiInvert
    {
        // <summary>
        // ノーマル
        // </summary>
        [Alias("Normal")]
        Normal = 0,

        // <summary>
        // 反転
        // </summary>
        [Alias("Invert")]
        Invert = 1,
    }
}
