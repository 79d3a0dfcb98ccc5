namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// HDMI 選択 FS
    /// </summary>
    public enum HdmiSelectedFs
    {
        [Alias("Fs1")]
        Fs1 = 0,

        [Alias("Fs2")]
        Fs2 = 1,
    }
}
