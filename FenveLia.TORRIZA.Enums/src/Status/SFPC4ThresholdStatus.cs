namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// SFPC4 モジュール A/D 値の閾値判定
    /// </summary>
    public enum SFPC4ThresholdStatus
    {
        // <summary>
        // 閾値データなし
        // </summary>
        [Alias("No Data")]
        NoData = 0,

        // <summary>
        // 正常
        // </summary>
        [Alias("Normal")]
        Normal = 1,

        // <summary>
        // 警告1（上限）
        // </summary>
        [Alias("Upper Warning")]
        UpperWarning1 = 2,

        // <summary>
        // 警告2（下限）
        // </summary>
        [Alias("Lower Warning")]
        LowserWarning2 = 3,

        // <summary>
        // 異常1（上限）
        // </summary>
        [Alias("Upper Error")]
        UpperError1 = 4,

        // <summary>
        // 異常2（下限）
        // </summary>
        [Alias("Lower Error")]
        LowserError2 = 5,
    }
}
