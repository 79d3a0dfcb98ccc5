namespace FenveLia.TORRIZA.Enums.Status
{

    /// <summary>
    /// Dante Device ステータス
    /// </summary>
    public enum DanteDeviceStatus
    {
        // <summary>
        // Normal Operation
        // </summary>
        [Alias("Normal Operation")]
        Normal = 0,

        // <summary>
        // Clock Asynchronous
        // </summary>
        [Alias("Clock Asynchronous")]
        Async = 1,

        // <summary>
        // Reset State
        // </summary>
        [Alias("Reset State")]
        Reset = 2,

        // <summary>
        //　Failsafe Mode
        /// </summary>
        [Alias("Failsafe Mode")]
        Failsafe = 3,
    }
}
