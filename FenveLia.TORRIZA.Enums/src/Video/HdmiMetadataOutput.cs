namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// HDMI Metadata Output Mode
    /// </summary>
    public enum HdmiMetadataOutput {
        /// <summary>
        /// 入力データをスルー出力する
        /// </summary>
        [Alias("Pass")]
        Pass = 0x00,

        /// <summary>
        /// 入力データを上書き出力する
        /// </summary>
        [Alias("Overwrite")]
        Overwrite = 1,

        /// <summary>
        /// メタデータなしの出力
        /// (ゼロ詰めのデータグループが出力される)
        /// </summary>
        [Alias("Disable")]
        Disable = 2,
    }
}
