namespace FenveLia.TORRIZA.Audio.Remap.Constants
{
    /// <summary>
    ///     リマップトップで表示される遷移先です。
    /// </summary>
    public enum RemapTopId
    {
        /// <summary>
        ///     Embedded 1
        /// </summary>
        [Enums.Alias("Embedded 1")] Emb1 = 0,

        /// <summary>
        ///     Embedded 2
        /// </summary>
        [Enums.Alias("Embedded 2")] Emb2 = 1,

        /// <summary>
        ///     AES
        /// </summary>
        [Enums.Alias("AES")] Aes = 2,

        /// <summary>
        ///     Option B
        /// </summary>
        [Enums.Alias("Option B")] OptB = 3,

        /// <summary>
        ///     Option C
        /// </summary>
        [Enums.Alias("Option C")] OptC = 4
    }

    /// <summary>
    ///     リマップで表示される遷移先です。
    /// </summary>
    public enum RemapViewId
    {
        /// <summary>
        /// Initial value before any category arrives; it opens no editors.
        /// </summary>
        [Enums.Alias("Dummy")] Dummy = 0x0000,

        [Enums.Alias("FS 1")] Embedded1 = 0x0001,
        [Enums.Alias("FS 2")] Embedded2 = 0x0002,
        [Enums.Alias("AES")] Aes = 0x0003,

        /// <summary>
        /// These four are reached only from the Option B tab, chosen by the installed slot-B card.
        /// </summary>
        [Enums.Alias("Option(AES)")] AES_UBL = 0x0004,
        [Enums.Alias("Option(Analog)")] Analog = 0x0005,
        [Enums.Alias("Option(MADI)")] Madi = 0x0006,
        [Enums.Alias("Option(Dante)")] Dante = 0x0007
    }
}
