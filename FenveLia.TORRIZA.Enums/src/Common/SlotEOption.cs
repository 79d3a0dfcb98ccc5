namespace FenveLia.TORRIZA.Enums.Common
{
    /// <summary>
    /// スロットEオプションタイプ
    /// </summary>
    public enum SlotEOption
    {
        // <summary>
        // 未選択
        // </summary>
        [Alias("Not Installed")]
        None = 0,

        /// <summary>
        /// FA-96DB9-CBL
        /// </summary>
        [Alias("FA-96DB9-CBL")]
        Db9Cbl = 1,
    }
}
