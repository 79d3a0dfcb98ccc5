/*
 * Five values numbered 0 to 4; the member Disable carries the alias Output Disable, not its own
 * name.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum TimeCodeSourceLossMode
    {
        [Alias("Stay")]          Stay      = 0,
        [Alias("Continue")]      Continue  = 1,
        [Alias("Output Disable")]Disable   = 2,
        [Alias("Generator")]     Generator = 3,
        [Alias("Ext Ref")]       ExtRef    = 4,
    }
}
