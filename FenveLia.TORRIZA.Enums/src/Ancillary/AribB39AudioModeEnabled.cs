/*
 * Two-value Pass or Overwrite choice whose explicit values fix the underlying integers.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum AribB39AudioModeEnabled
    {
        [Alias("Pass")]      Pass      = 0,
        [Alias("Overwrite")] Overwrite = 1,
    }
}
