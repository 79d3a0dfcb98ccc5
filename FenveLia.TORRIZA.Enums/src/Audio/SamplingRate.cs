namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// オーディオ出力サンプリング動作
    /// </summary>
    public enum SamplingRate
    {
        // <summary>
        // 自動
        // </summary>
        [Alias("Auto")]
        Auto = 0,

        // <summary>
        // 入力SRC
        // </summary>
        [Alias("Use SRC")]
        SrcInput = 1,

        // <summary>
        // バイパス
        // </summary>
        [Alias("Bypass SRC")]
        Bypass = 2,
    }
}
