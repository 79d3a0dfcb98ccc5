namespace FenveLia.TORRIZA.Enums.Gpi
{
    /// <summary>
    /// GPI IN機能
    /// </summary>
    public enum GpiInputFunction
    {
        // <summary>
        // なし
        // </summary>
        [Alias("None")]
        None = 0,

        // <summary>
        // ビデオフリーズ
        // </summary>
        [Alias("Video Freeze")]
        VideoFreeze = 1,

        // <summary>
        // SDIバイパス
        // </summary>
        [Alias("SDI Bypass")]
        SdiBypass = 2,

        // <summary>
        // LTC外部供給State
        // </summary>
        [Alias("Time Code")]
        TimeCode = 3,

        // <summary>
        // 入力ソース切替
        // </summary>
        [Alias("Input Source Select")]
        InputSourceSlect = 4,

        /// <summary>
        /// Event Save and Event Load keep codes 5 and 6 between Input Source Select and Audio Test
        /// Signal.
        /// </summary>
        [Alias("Event Save")]
        EventSave = 5,

        /// <summary>
        /// Members are matched by number, so inserting or reordering here shifts every later
        /// function and breaks stored settings.
        /// </summary>
        [Alias("Event Load")]
        EventLoad = 6,

        /// <summary>
        /// Audio Test Signal
        /// </summary>
        [Alias("Audio Test Signal")]
        AudioTestSignal = 7,

        // <summary>
        // その他の機能　in9009コマンドの《1》を設定する場合
        // </summary>
        [Alias("Other")]
        Other = 8,
    }
}
