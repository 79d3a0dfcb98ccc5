namespace FenveLia.TORRIZA.Audio.Gain.Constants
{
    /// <summary>
    ///     ゲイン画面で選択される入力です（"selectId" の "0"～"4"）。
    /// </summary>
    public enum GainId
    {
        Emb1 = 0,
        Emb2 = 1,
        Aes = 2,
        OptB = 3,
        OptC = 4
    }

    /// <summary>
    ///     ゲイン画面で表示されるゲイングループです（"gainIndex"）。
    /// </summary>
    public enum GainIndex
    {
        Embedded1A,
        Embedded1B,
        Embedded2,
        Aes,
        Option,
        AnalogB,
        Madi,
        Dante
    }

    /// <summary>
    ///     MADI / Dante の 32 チャンネルを 16 チャンネルずつに分けたグループです。
    ///     MADI1 は 1 系（Ch1to16）の別名です。
    /// </summary>
    public enum MadiGainGroupId
    {
        Ch1to16 = 0,
        Ch17to32 = 1,
        MADI1 = Ch1to16
    }
}
