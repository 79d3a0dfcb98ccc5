namespace FenveLia.TORRIZA.Enums.Status
{

    /// <summary>
    /// アナログオーディオ入力ステータス
    /// </summary>
    public enum AnalogAudioInputStatus
    {
        // <summary>
        // サイレンス
        // </summary>
        [Alias("Silence")]
        Silence = 0,

        // <summary>
        // Present
        // </summary>
        [Alias("Present")]
        Present = 1,
    }
}
