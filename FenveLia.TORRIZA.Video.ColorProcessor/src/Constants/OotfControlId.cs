/*
 * Lists four control states: three disabled variants, then EnbaledAll.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Constants
{
    public enum OotfControlId
    {
        DisabledOotf,
        DisabledInverseOotf,
        DisabledOotfRGB,
        EnbaledAll,
    }
}
