namespace FenveLia.TORRIZA.Enums.Gpi
{
    /// <summary>
    /// GPI OUT 機能
    /// </summary>
    public enum GpiOutputFunction
    {
        // <summary>
        // なし
        // </summary>
        [Alias("None")]
        None = 0,

        // <summary>
        // ユニットアラーム
        // </summary>
        [Alias("Unit Alarm")]
        UnitAlarm = 1,

        // <summary>
        // ビデオイン
        // </summary>
        [Alias("Video In")]
        VideoIn = 2,

        // <summary>
        // オーディオイン
        // </summary>
        [Alias("Audio In")]
        AudioIn = 3,

        // <summary>
        // その他の入力機能 in9009コマンドの《12》を設定する場合
        // </summary>
        [Alias("Other Input Function")]
        OtherInputFunction = 4,

        // <summary>
        // Event Tally
        // </summary>
        [Alias("Event Tally")]
        EventTally = 5,
    }
}
