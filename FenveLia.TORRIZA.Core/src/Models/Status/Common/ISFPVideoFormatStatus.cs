/*
 * Reports the receive bit rate and display type of an SFP input.
 */
using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.TORRIZA.Core.Models.Status.Common {
    public interface ISFPVideoFormatStatus {
        RxBitRate BitRate { get; }
        RxDisplayType Display { get; }
    }
}
