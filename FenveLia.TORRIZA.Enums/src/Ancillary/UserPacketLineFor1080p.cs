/*
 * Thirty-three line choices from 9 to 41, each value equal to the line number in its alias, so
 * Line25 is 25. The range starts at 9, like the 720p and 1080i enums, but runs further. Since 0 is
 * not a member, a default-initialised field holds no named value.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum UserPacketLineFor1080p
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
        [Alias("Line 26")] Line26 = 26,
        [Alias("Line 27")] Line27 = 27,
        [Alias("Line 28")] Line28 = 28,
        [Alias("Line 29")] Line29 = 29,
        [Alias("Line 30")] Line30 = 30,
        [Alias("Line 31")] Line31 = 31,
        [Alias("Line 32")] Line32 = 32,
        [Alias("Line 33")] Line33 = 33,
        [Alias("Line 34")] Line34 = 34,
        [Alias("Line 35")] Line35 = 35,
        [Alias("Line 36")] Line36 = 36,
        [Alias("Line 37")] Line37 = 37,
        [Alias("Line 38")] Line38 = 38,
        [Alias("Line 39")] Line39 = 39,
        [Alias("Line 40")] Line40 = 40,
        /// <summary>
        /// The last member has no trailing comma, so adding a member after it needs a comma here
        /// first.
        /// </summary>
        [Alias("Line 41")] Line41 = 41
    }
}
