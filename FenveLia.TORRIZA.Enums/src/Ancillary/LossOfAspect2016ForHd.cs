/*
 * Choices numbered 0 to 9: Remove and Hold, then eight (16:9) formats. Values 2 to 9 share names
 * and aliases with LossOfAspect2016ForSd values 11 to 18, so casting a number between the enums
 * picks a different member.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum LossOfAspect2016ForHd
    {
        [Alias("Remove")]                        Remove                   = 0,
        [Alias("Hold")]                          Hold                     = 1,
        [Alias("(16:9) Letterbox greater than 16:9")] WideLetterboxGreaterThan16To9 = 2,
        [Alias("(16:9) Full frame 16:9")]        WideFullFrame16To9       = 3,
        [Alias("(16:9) Pillarbox 4:3")]          WidePillarbox4To3        = 4,
        [Alias("(16:9) Full frame protected")]   WideFullFrameProtected   = 5,
        [Alias("(16:9) Pillarbox 14:9")]         WidePillarbox14To9       = 6,
        [Alias("(16:9) Pillarbox 4:3 Alternative 14:9")] WidePillarbox14To3Alternative14To9 = 7,
        [Alias("(16:9) Full frame 16:9 Alternative 14:9")] WideFullframe16To9Alternative14To9 = 8,
        [Alias("(16:9) Full frame 16:9 Alternative 4:3")] WideFullframe16To9Alternative4To3 = 9,
    }
}
