/*
 * Each value is one less than its alias generator number: Tcg2 is 1.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum LtcOutputSource
    {
        [Alias("Generator 1-1 (LTC)")] Tcg1 = 0,
        [Alias("Generator 2-1 (LTC)")] Tcg2 = 1,
    }
}
