/*
 * Describes a video format status through read-only status enums and two payload ID strings, and
 * adds an SFPModuleType enum.
 */
using FenveLia.TORRIZA.Enums;
using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.TORRIZA.Core.Models.Status.Common {
    public interface IVideoFormatStatus {
        FormatStandardStatus Standard { get; }
        FormatHorizontalSizeStatus HorizontalSize { get; }
        FormatRateStatus FrameRate { get; }
        FormatLevelStatus MappingStructure { get; }
        FormatDivisionStatus Division { get; }
        FormatErrorStatus ErrorStatus { get; }
        string PayloadId1 { get; }
        string PayloadId2 { get; }
    }

    /// <summary>
    /// Both is a separate third member rather than a combination of flags: the enum has no Flags
    /// attribute and takes the values 0, 1 and 2.
    /// </summary>
    public enum SFPModuleType {
        Rx,
        Tx,
        Both
    }
}
