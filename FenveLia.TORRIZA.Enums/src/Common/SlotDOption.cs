namespace FenveLia.TORRIZA.Enums.Common
{
    /// <summary>
    /// スロットDオプションタイプ
    /// </summary>
    public enum SlotDOption
    {
        // <summary>
        // 未選択
        // </summary>
        [Alias("Not Installed")]
        None = 0,

        /// <summary>
        /// FA-96DIN4-CBL
        /// </summary>
        [Alias("FA-96DIN4-CBL")]
        DIn4Cbl = 1,
    }
}
