namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// アナログオーディオ出力ステータス
    /// </summary>
    public enum AnalogAudioOutputStatus
    {
        // <summary>
        // Mute
        // </summary>
        [Alias("Mute")]
        Mute = 0,

        // <summary>
        // Present
        // </summary>
        [Alias("Present")]
        Present = 1,
    }
}
