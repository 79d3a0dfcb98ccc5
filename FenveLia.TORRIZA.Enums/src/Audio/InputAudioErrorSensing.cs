namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// 入力オーディオエラー・センス
    /// </summary>
    public enum InputAudioErrorSensing
    {
        // <summary>
        // 無効
        // </summary>
        [Alias("Disable")]
        Disable = 0,

        // <summary>
        // ノーマル
        // </summary>
        [Alias("Normal")]
        Normal = 1,

        // <summary>
        // センシティブ
        // </summary>
        [Alias("Sensitive")]
        Sensitive = 2,
    }
}
