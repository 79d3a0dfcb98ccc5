namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// SFP Rx Loss
    /// </summary>
    public enum SFPRxLoss
    {
        [Alias("Normal")]
        Normal = 0,

        [Alias("Loss")]
        Loss = 1,
    }
}
