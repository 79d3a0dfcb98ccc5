/*
 * Each value is the byte that its hexadecimal alias spells: DID_5A is 90 because 0x5A is 90. The
 * sixteen members cover 0x50 to 0x5F, and 0 is not a member.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum UserPacketDID
    {
        [Alias("50")] DID_50 = 80,
        [Alias("51")] DID_51 = 81,
        [Alias("52")] DID_52 = 82,
        [Alias("53")] DID_53 = 83,
        [Alias("54")] DID_54 = 84,
        [Alias("55")] DID_55 = 85,
        [Alias("56")] DID_56 = 86,
        [Alias("57")] DID_57 = 87,
        [Alias("58")] DID_58 = 88,
        [Alias("59")] DID_59 = 89,
        [Alias("5A")] DID_5A = 90,
        [Alias("5B")] DID_5B = 91,
        [Alias("5C")] DID_5C = 92,
        [Alias("5D")] DID_5D = 93,
        [Alias("5E")] DID_5E = 94,
        [Alias("5F")] DID_5F = 95,
    }
}
