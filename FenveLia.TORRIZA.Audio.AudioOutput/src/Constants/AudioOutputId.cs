using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Audio.AudioOutput.Constants
{
    /// <summary>
    /// Output channels; each Alias attribute supplies the display name.
    /// </summary>
    public enum AudioOutputId
    {
        /// <summary>
        /// Embedded 1
        /// </summary>
        [Alias("Embedded 1")]
        Emb1,

        /// <summary>
        /// Embedded 2
        /// </summary>
        [Alias("Embedded 2")]
        Emb2,

        /// <summary>
        /// HDMI
        /// </summary>
        [Alias("HDMI")]
        Hdmi,

        /// <summary>
        /// Option B
        /// </summary>
        [Alias("Option B")]
        OptB,

        /// <summary>
        /// Option C
        /// </summary>
        [Alias("Option C")]
        OptC
    }
}
