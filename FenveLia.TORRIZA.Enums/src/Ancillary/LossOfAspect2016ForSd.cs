/*
 * Choices numbered 0 to 18 without gaps: Remove and Hold, then nine (4:3) formats at 2 to 10, then
 * eight (16:9) formats at 11 to 18. Each member's number is explicit, so a new member needs its
 * own unused value.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum LossOfAspect2016ForSd
    {
        /// <summary>
        /// Remove and Hold take 0 and 1, as in LossOfAspect2016ForHd and LossOfAspect186Wss.
        /// </summary>
        [Alias("Remove")]                            Remove                   = 0,
        [Alias("Hold")]                              Hold                     = 1,
        [Alias("(4:3) Letterbox 16:9 at top")]       StdLetterbox16To9AtTop   = 2,
        [Alias("(4:3) Letterbox 14:9 at top")]       StdLetterbox14To9AtTop   = 3,
        [Alias("(4:3) Letterbox greater than 16:9")] StdLetterboxGreaterThan16To9 = 4,
        [Alias("(4:3) Full frame 4:3")]              StdFullFrame4To3         = 5,
        [Alias("(4:3) Letterbox 16:9 protected")]    StdLetterbox16To9Protected = 6,
        [Alias("(4:3) Letterbox 14:9")]              StdLetterbox14To9        = 7,
        [Alias("(4:3) Full frame 4:3 Alternative 14:9")] StdFullFrame4To3Alternative14To9 = 8,
        [Alias("(4:3) Letterbox 16:9 Alternative 14:9")] StdLetterbox16To9Alternative14To9 = 9,
        [Alias("(4:3) Letterbox 16:9 Alternative 4:3")] StdLetterbox16To9Alternative4To3  = 10,
        /// <summary>
        /// Values 11 to 18 repeat LossOfAspect2016ForHd's names and aliases at 9 higher; for
        /// example, WidePillarbox4To3 is 13 here and 4 there.
        /// </summary>
        [Alias("(16:9) Letterbox greater than 16:9")] WideLetterboxGreaterThan16To9 = 11,
        [Alias("(16:9) Full frame 16:9")]            WideFullFrame16To9      = 12,
        [Alias("(16:9) Pillarbox 4:3")]              WidePillarbox4To3       = 13,
        [Alias("(16:9) Full frame protected")]       WideFullFrameProtected  = 14,
        [Alias("(16:9) Pillarbox 14:9")]             WidePillarbox14To9      = 15,
        [Alias("(16:9) Pillarbox 4:3 Alternative 14:9")] WidePillarbox14To3Alternative14To9 = 16,
        [Alias("(16:9) Full frame 16:9 Alternative 14:9")] WideFullframe16To9Alternative14To9 = 17,
        [Alias("(16:9) Full frame 16:9 Alternative 4:3")]  WideFullframe16To9Alternative4To3 = 18,
    }
}
