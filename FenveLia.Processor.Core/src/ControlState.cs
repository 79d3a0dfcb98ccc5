/*
 * Two-valued connection state; Disconnected is zero, hence the default.
 */
namespace FenveLia.Processor.Core
{
    public enum ControlState
    {
        Disconnected = 0,
        Connected    = 1
    };
}
