/*
 * Identifies three HDMI items (format, metadata and metadata status), each with an alias label.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.Hdmi.Constants {
    public enum HdmiId {
        [Alias("Format")]
        Format = 0,
        [Alias("Metadata")]
        Metadata = 1,
        [Alias("Metadata Status")]
        MetadataStatus = 2,
    }
}
