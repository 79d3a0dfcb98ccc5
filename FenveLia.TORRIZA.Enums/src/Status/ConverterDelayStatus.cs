namespace FenveLia.TORRIZA.Enums.Status
{

    /// <summary>
    /// コンバータ・ディレイ・ステータス
    /// </summary>
    public enum ConverterDelayStatus
    {
        // <summary>
        // フレーム
        // </summary>
        [Alias("Frame")]
        Frame = 0,

        // <summary>
        // ライン
        // </summary>
        [Alias("Line")]
        Line = 1,

        // <summary>
        // クロック
        // </summary>
        [Alias("Clock")]
        Clock = 2,
    }
}
