namespace FenveLia.TORRIZA.Enums.Status
{

    /// <summary>
    /// Downmix_Levelを返す
    /// </summary>
    public enum B39AudioDownmix
    {
        // <summary>
        // None
        // </summary>
        [Alias("None")]
        None = 0,

        /// <summary>
        /// The reserved codes 1 to 3 keep a member so every value from 0 to 7 still maps to a
        /// label. Only 255 stands for not detected.
        /// </summary>
        [Alias("Reserved(001)")]
        Reserved001 = 1,

        /// <summary>
        /// Keep these placeholders even when unused, so -3dB stays at 4.
        /// </summary>
        [Alias("Reserved(010)")]
        Reserved010 = 2,

        [Alias("Reserved(011)")]
        Reserved011 = 3,

        // <summary>
        // -3dB
        // </summary>
        [Alias("-3dB")]
        M3dB = 4,

        // <summary>
        // -6dB
        // </summary>
        [Alias("-6dB")]
        M6dB = 5,

        // <summary>
        // -9dB
        // </summary>
        [Alias("-9dB")]
        M9dB = 6,

        // <summary>
        // 0dB
        // </summary>
        [Alias("0")]
        Zero = 7,

        // <summary>
        // "-"
        // </summary>
        [Alias("---")]
        NotDetected = 255,
    }
}
