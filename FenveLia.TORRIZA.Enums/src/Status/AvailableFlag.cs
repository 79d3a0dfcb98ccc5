namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// アベイラブル フラグ
    /// </summary>
    public enum AvailableFlag
    {
        // <summary>
        // Disable
        // </summary>
        [Alias("Disable")]
        Disable = 0,

        // <summary>
        // Enable
        // </summary>
        [Alias("Enable")]
        Enable = 1,
    }
}
