using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.Ancillary.Constants
{
    /// <summary>
    /// No aliases; values are 0 to 2 in declaration order. Synchronizer names the content page
    /// of the synchronizer window (FenveLia.TORRIZA.Video.Synchronizer).
    /// </summary>
    public enum SynchronizerId
    {
        Synchronizer1,
        Synchronizer2,
        Synchronizer
    }
}
