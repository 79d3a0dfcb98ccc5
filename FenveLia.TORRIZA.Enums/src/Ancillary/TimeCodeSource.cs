/*
 * Five sources numbered 0 to 4; TcgOut's alias Generator is the same text as
 * TimeCodeSourceLossMode.Generator's alias, whose value is 3.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum TimeCodeSource
    {
        [Alias("ATC (LTC)")]  Ltc    = 0,
        [Alias("ATC (VITC)")] Vitc   = 1,
        [Alias("DVITC")]      DVitc  = 2,
        [Alias("LTC IN")]     LtcIn  = 3,
        [Alias("Generator")]  TcgOut = 4,
    }
}
