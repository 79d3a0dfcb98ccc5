/*
 * Exposes a read-only TRS error value beside an error count that callers may set directly or
 * reset.
 */
using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.TORRIZA.Core.Models.Status.Common {
    public interface IInputVideoFormatStatusError {
        int TrsError { get; }
        int ErrorCount { get; set; }
        void ErrorCountReset();
    }
}
