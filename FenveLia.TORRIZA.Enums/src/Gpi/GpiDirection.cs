namespace FenveLia.TORRIZA.Enums.Gpi
{
    /// <summary>
    /// GPI IO設定
    /// </summary>
    public enum GpiDirection
    {
        // <summary>
        // 入力
        // </summary>
        [Alias("Input")]
        Input = 0,

        // <summary>
        // 出力
        // </summary>
        [Alias("Output")]
        Output = 1,
    }
}
