namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// HDMI オーディオ出力 ステータス
    /// </summary>
    public enum OutputHdmiAudioStatus
    {
        [Alias("Mute")]
        Mute = 0,

        [Alias("Present")]
        Present = 1,
    }
}
