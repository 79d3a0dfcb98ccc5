/*
 * Picks which delay applies; OutputDelayHelper.GetDelay maps Disable to "0 ms".
 */
namespace FenveLia.TORRIZA.Audio.OutputDelay.Constants
{
    public enum DelaySelectId
    {
        Fs1,
        Fs2,
        Disable
    }
}
