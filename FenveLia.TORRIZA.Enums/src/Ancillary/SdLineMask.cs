/*
 * Pass is 0 and Blank is 1; in HorizontalMuxMode, Blank is 2.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum SdLineMask
    {
        [Alias("Pass")]  Pass  = 0,
        [Alias("Blank")] Blank = 1,
    }
}
