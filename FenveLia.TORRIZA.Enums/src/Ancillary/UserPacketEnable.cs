/*
 * Member Enable carries alias Through; Disable is 0, the default value.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum UserPacketEnable
    {
        [Alias("Disable")] Disable = 0,
        [Alias("Through")] Enable  = 1,
    }
}
