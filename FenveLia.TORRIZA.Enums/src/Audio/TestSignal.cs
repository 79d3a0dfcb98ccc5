namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// テストシグナル
    /// </summary>
    public enum TestSignal
    {
        // <summary>
        // OFF
        // </summary>
        [Alias("Off")]
        Off = 0,

        // <summary>
        // 500Hz
        // </summary>
        [Alias("500Hz Tone")]
        Tone500Hz = 1,

        // <summary>
        // 1kHz
        // </summary>
        [Alias("1kHz Tone")]
        Tone1KHz = 2,
    }
}
