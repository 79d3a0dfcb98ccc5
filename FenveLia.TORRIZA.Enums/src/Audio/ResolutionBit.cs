namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// 出力ビット解像度
    /// </summary>
    public enum ResolutionBit
    {
        // <summary>
        // 16
        // </summary>
        [Alias("16 bit")]
        Bit16 = 0,

        // <summary>
        // 20
        // </summary>
        [Alias("20 bit")]
        Bit20 = 1,

        // <summary>
        // 24
        // </summary>
        [Alias("24 bit")]
        Bit24 = 2,
    }
}
