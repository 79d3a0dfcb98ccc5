/*
 * Three SD aspect sources, 0 to 2; aliases carry the standard designations.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum SelectSdAspect
    {
        [Alias("S2016-3 AFD")]    S2016 = 0,
        [Alias("RP 168 VI")]      Rp168 = 1,
        [Alias("BT1119-2WSS")]    Bt1119= 2,
    }
}
