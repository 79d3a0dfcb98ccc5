/*
 * Values run opposite to rate: 0 is 30 frames, 2 is 24.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum TimeCodeFrameRate
    {
        [Alias("30 Frame")]  Frame30 = 0,
        [Alias("25 Frame")]  Frame25 = 1,
        [Alias("24 Frame")]  Frame24 = 2,
    }
}
