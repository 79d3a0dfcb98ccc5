/*
 * Pass is 0 and Overwrite is 1, matching AribB39AudioModeEnabled's numbering.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum PayloadId
    {
        [Alias("Pass")]      Pass      = 0,
        [Alias("Overwrite")] Overwrite = 1,
    }
}
