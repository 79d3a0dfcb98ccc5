/*
 * Aliases rename Mode1 to Through and Mode2 to Overwrite; Disable keeps its name.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum AribB37Embedded
    {
        [Alias(nameof(Disable))] Disable = 0,
        [Alias("Through")]       Mode1   = 1,
        [Alias("Overwrite")]     Mode2   = 2,
    }
}
