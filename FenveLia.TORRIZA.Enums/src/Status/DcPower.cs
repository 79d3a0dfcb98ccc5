namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// DCパワー
    /// </summary>
    public enum DcPower
    {
        // <summary>
        // 異常
        // </summary>
        [Alias("Abnormal")]
        Abnormal = 0,

        // <summary>
        // 正常
        // </summary>
        [Alias("Normal")]
        Normal = 1,
    }
}
