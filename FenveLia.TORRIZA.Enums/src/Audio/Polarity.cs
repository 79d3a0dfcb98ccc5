namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// 出力オーディオ極性
    /// </summary>
    public enum Polarity
    {
        // <summary>
        // 通常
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
