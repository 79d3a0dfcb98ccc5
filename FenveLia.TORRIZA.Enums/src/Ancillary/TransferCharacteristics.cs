/*
 * Four values numbered 0 to 3; the member Hdr carries the alias HLG, so its name and alias differ.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary
{
    public enum TransferCharacteristics
    {
        [Alias("SDR")]          Sdr        = 0,
        [Alias("HLG")]          Hdr        = 1,
        [Alias("PQ")]           Pq         = 2,
        [Alias("Unspecified")]  Unspecified= 3,
    }
}
