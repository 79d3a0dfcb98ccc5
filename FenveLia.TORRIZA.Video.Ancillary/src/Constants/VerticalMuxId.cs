/*
 * Vertical multiplex pages, each with an Alias attribute for display.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.Ancillary.Constants
{
    public enum VerticalMuxId
    {
        [Alias("Closed Caption")]
        ClosedCaption,

        [Alias("Aspect")]
        Aspect
    }
}
