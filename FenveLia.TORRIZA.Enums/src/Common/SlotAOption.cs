namespace FenveLia.TORRIZA.Enums.Common
{
    /// <summary>
    /// スロットAオプションタイプ
    /// </summary>
    public enum SlotAOption
    {
        // <summary>
        // 未選択
        // </summary>
        [Alias("Not Installed")]
        None = 0,

        // <summary>
        // アナログオーディオ入出力拡張
        // </summary>
        [Alias("FA-96EX3G44-R")]
        Ex3G44R = 1,

        // <summary>
        // オーディオ入出力拡張
        // </summary>
        [Alias("FA-96EX12G06")]
        Ex12G06 = 2,

        // <summary>
        // SFP光入出力
        // </summary>
        [Alias("FA-96SFPC4")]
        Sfpc4 = 3,
    }
}
