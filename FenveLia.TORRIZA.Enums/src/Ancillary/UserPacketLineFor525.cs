namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum UserPacketLineFor525
    {
        /// <summary>
        /// The second line shown is the value plus 263; for example line 12 pairs with 275.
        /// </summary>
        [Alias("Line 12 / 275")] Line12 = 12,
        [Alias("Line 13 / 276")] Line13 = 13,
        [Alias("Line 14 / 277")] Line14 = 14,
        [Alias("Line 15 / 278")] Line15 = 15,
        [Alias("Line 16 / 279")] Line16 = 16,
        [Alias("Line 17 / 280")] Line17 = 17,
        [Alias("Line 18 / 281")] Line18 = 18,
        [Alias("Line 19 / 282")] Line19 = 19,
    }
}
