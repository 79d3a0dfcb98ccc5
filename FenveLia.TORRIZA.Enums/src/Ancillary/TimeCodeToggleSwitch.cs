/*
 * Stop is 0 and Start is 1, so default(TimeCodeToggleSwitch) is Stop.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum TimeCodeToggleSwitch
    {
        [Alias("Stop")]  Stop  = 0,
        [Alias("Start")] Start = 1,
    }
}
