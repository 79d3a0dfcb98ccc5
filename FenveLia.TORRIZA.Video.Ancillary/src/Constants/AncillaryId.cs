/*
 * Names the ancillary data pages; each member carries an Alias attribute holding its display text,
 * and members take values 0 to 6 in declaration order.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.Ancillary.Constants
{
    public enum AncillaryId
    {
        [Alias("Horizontal Ancillary Demultiplex")]
        HorizontalDemux,

        [Alias("Vertical Ancillary Demultiplex")]
        VerticalDemux,

        [Alias("Horizontal Ancillary Multiplex")]
        HorizontalMux,

        [Alias("Vertical Ancillary Multiplex")]
        VerticalMux,

        [Alias("Multiplex")]
        Mux,

        [Alias("Time Code")]
        TimeCode,

        [Alias("SD Ancillary")]
        Sd,
    }
}
