/*
 * Fifteen lines from 8 to 22, each value equal to the first number in its alias. The second number
 * is 313 higher, so Line8 reads 8 / 321 and Line22 reads 22 / 335.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum UserPacketLineFor625
    {
        [Alias("Line 8 / 321")]  Line8  = 8,
        [Alias("Line 9 / 322")]  Line9  = 9,
        [Alias("Line 10 / 323")] Line10 = 10,
        [Alias("Line 11 / 324")] Line11 = 11,
        [Alias("Line 12 / 325")] Line12 = 12,
        [Alias("Line 13 / 326")] Line13 = 13,
        [Alias("Line 14 / 327")] Line14 = 14,
        [Alias("Line 15 / 328")] Line15 = 15,
        [Alias("Line 16 / 329")] Line16 = 16,
        [Alias("Line 17 / 330")] Line17 = 17,
        [Alias("Line 18 / 331")] Line18 = 18,
        [Alias("Line 19 / 332")] Line19 = 19,
        [Alias("Line 20 / 333")] Line20 = 20,
        [Alias("Line 21 / 334")] Line21 = 21,
        [Alias("Line 22 / 335")] Line22 = 22,
    }
}
