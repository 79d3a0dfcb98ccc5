namespace FenveLia.TORRIZA.Enums.Video {
    /// <summary>
    /// Loss Mode
    /// </summary>
    public enum LossModes {
        /// <summary>
        /// Back Color(Link)
        /// </summary>
        [Alias("Back Color(Link)")]
        Link = 0x00,

        /// <summary>
        /// Back Color(Separate)
        /// </summary>
        [Alias("Back Color(Separate)")]
        Separate = 0x01,

        /// <summary>
        /// Back Color
        /// </summary>
        [Alias("Back Color")]
        Color = 0x02,

        /// <summary>
        /// Auto Freeze
        /// </summary>
        [Alias("Auto Freeze")]
        AutoFreeze = 0x08,

        /// <summary>
        /// SDI Output Mute
        /// </summary>
        [Alias("SDI Output Mute")]
        Mute = 0x09,

        /// <summary>
        /// SDI Output Mute(Link)
        /// </summary>
        [Alias("SDI Output Mute(Link)")]
        MuteLink = 0x0A,

        /// <summary>
        /// SDI Output Mute(Separate)
        /// </summary>
        [Alias("SDI Output Mute(Separate)")]
        MuteSeparate = 0x0B,
    }
}
