using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.SystemPhase.Constants
{
    /// <summary>
    /// The internal frame synchronizer a line's synchronizer uses.
    /// </summary>
    public enum FsId
    {
        [Alias("FS 1")]
        Fs1,

        [Alias("FS 2")]
        Fs2,
    }
}
