/*
 * Overwrite is 0 and Pass is 1 here, the reverse of PayloadId's numbering.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum HorizontalMuxMode
    {
        [Alias("Overwrite")] Overwrite = 0,
        [Alias("Pass")]      Pass      = 1,
        [Alias("Blank")]     Blank     = 2,
    }
}
