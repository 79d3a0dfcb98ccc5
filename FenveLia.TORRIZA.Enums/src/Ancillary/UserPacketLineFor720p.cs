/*
 * Seventeen lines from 9 to 25, each value equal to its line number. The names and values match
 * UserPacketLineFor1080p up to Line25, so casting between the two keeps the line for 9 to 25.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum UserPacketLineFor720p
    {
        [Alias("Line 9")]  Line9  = 9,
        [Alias("Line 10")] Line10 = 10,
        [Alias("Line 11")] Line11 = 11,
        [Alias("Line 12")] Line12 = 12,
        [Alias("Line 13")] Line13 = 13,
        [Alias("Line 14")] Line14 = 14,
        [Alias("Line 15")] Line15 = 15,
        [Alias("Line 16")] Line16 = 16,
        [Alias("Line 17")] Line17 = 17,
        [Alias("Line 18")] Line18 = 18,
        [Alias("Line 19")] Line19 = 19,
        [Alias("Line 20")] Line20 = 20,
        [Alias("Line 21")] Line21 = 21,
        [Alias("Line 22")] Line22 = 22,
        [Alias("Line 23")] Line23 = 23,
        [Alias("Line 24")] Line24 = 24,
        [Alias("Line 25")] Line25 = 25,
    }
}
