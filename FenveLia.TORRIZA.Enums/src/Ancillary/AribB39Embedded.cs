/*
 * Same three values and aliases as AribB37Embedded; nameof keeps Disable's alias matching its
 * name.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum AribB39Embedded
    {
        [Alias(nameof(Disable))] Disable = 0,
        [Alias("Through")]       Mode1   = 1,
        [Alias("Overwrite")]     Mode2   = 2,
    }
}
