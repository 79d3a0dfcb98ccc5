/*
 * Four options numbered 0 to 3; aliases give the spelling, such as Rec. 709.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum Colorimetry
    {
        [Alias("Rec. 709")]   Rec709  = 0,
        [Alias("VANC")]       Vanc    = 1,
        [Alias("UHDTV")]      UhdTv   = 2,
        [Alias("Unknown")]    Unknown = 3,
    }
}
