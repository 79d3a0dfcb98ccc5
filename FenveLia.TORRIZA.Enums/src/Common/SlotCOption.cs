namespace FenveLia.TORRIZA.Enums.Common
{
    /// <summary>
    /// スロットCオプションタイプ
    /// </summary>
    public enum SlotCOption
    {
        // <summary>
        // 未選択
        // </summary>
        [Alias("Not Installed")]
        None = 0,

        // <summary>
        // AESオーディオ同時出力
        // </summary>
        [Alias("FA-96AES-UBL")]
        AesUbl = 1,

        // <summary>
        // AESオーディオ同時出力
        // </summary>
        [Alias("FA-96AES-UBLC")]
        AesUblc = 2,

        // <summary>
        // GNSS
        // </summary>
        [Alias("FA-96GPI")]
        Gpi = 3,

        // <summary>
        // アナログオーディオ入出力
        // </summary>
        [Alias("FA-96ANA-AUD")]
        Analog = 4,

        // <summary>
        // MADI入出力
        // </summary>
        [Alias("FA-96MADI")]
        Madi = 5,

        // <summary>
        // DANTE入出力
        // </summary>
        [Alias("FA-96DNT")]
        Dante = 6,

        // <summary>
        // SFP光入出力
        // </summary>
        [Alias("FA-96SFPC4")]
        SFPC4 = 7,

    }
}
