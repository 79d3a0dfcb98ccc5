namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// Rx ビットレート
    /// </summary>
    public enum RxBitRate
    {
        [Alias("NoBit")]
        NoBit = 0,
    }
}
