/*
 * Two SD caption sources, 0 and 1; aliases carry the standard names.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum SelectSdCaption
    {
        [Alias("CEA-608 CC")] Cea608 = 0,
        [Alias("ST34-1 CC")]  St341  = 1,
    }
}
