namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum UserPacketLineFor1080i
    {
        /// <summary>
        /// The value is the first-field line, and the second line shown is that value plus 562; for
        /// example line 9 pairs with 571.
        /// </summary>
        [Alias("Line 9 / 571")]  Line9  = 9,
        [Alias("Line 10 / 572")] Line10 = 10,
        [Alias("Line 11 / 573")] Line11 = 11,
        [Alias("Line 12 / 574")] Line12 = 12,
        [Alias("Line 13 / 575")] Line13 = 13,
        [Alias("Line 14 / 576")] Line14 = 14,
        [Alias("Line 15 / 577")] Line15 = 15,
        [Alias("Line 16 / 578")] Line16 = 16,
        [Alias("Line 17 / 579")] Line17 = 17,
        [Alias("Line 18 / 580")] Line18 = 18,
        [Alias("Line 19 / 581")] Line19 = 19,
        [Alias("Line 20 / 582")] Line20 = 20,
    }
}
