/*
 * Ten choices numbered 0 to 9: Remove and Hold first, then eight fixed formats whose alias prefix
 * names the frame shape, (4:3) for values 2 to 8 and (16:9) for value 9.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum LossOfAspect186Wss
    {
        [Alias("Remove")]                        Remove                 = 0,
        [Alias("Hold")]                          Hold                   = 1,
        [Alias("(4:3) Box 16:9 Top")]            StdBox16To9Top         = 2,
        [Alias("(4:3) Box 14:9 Top")]            StdBox14To9Top         = 3,
        [Alias("(4:3) Box > 16:9 Center")]       StdBoxGt16To9Center    = 4,
        [Alias("(4:3) Full Format 4:3")]         StdFullFormat4To3      = 5,
        [Alias("(4:3) Box 16:9 Center")]         StdBox16To9Center      = 6,
        [Alias("(4:3) Box 14:9 Center")]         StdBoxGt14To9Center    = 7,
        [Alias("(4:3) Full Format 14:9")]        StdFullFormat14To9     = 8,
        [Alias("(16:9) Full Format 16:9 Anamorphic")] WideFullFormat16To9Anamorphic = 9,
    }
}
