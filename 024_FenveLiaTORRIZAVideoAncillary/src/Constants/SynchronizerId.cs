using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.Ancillary.Constants
{
    /// <summary>
    /// No aliases; values are 0 and 1 in declaration order.
    /// </summary>
    public enum SynchronizerId
    {
        Synchronizer1,
        Synchronizer2
    }
}
