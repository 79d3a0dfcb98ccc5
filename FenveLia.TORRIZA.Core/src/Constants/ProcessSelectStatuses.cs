/*
 * Lists process selection states without aliases; the values follow declaration order, starting at
 * zero.
 */
namespace FenveLia.TORRIZA.Core.Constants {

    public enum ProcessSelectStatuses {
        Disable,
        Activate,
        Deactivate,
        LineA,
        LineB,
        LineBoth,
        Tsg1,
        Tsg2,
        Bypass,
    }
}
