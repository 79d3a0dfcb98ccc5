/*
 * Lists the five output-delay pages OutputDelayViewModel navigates between, each carrying an alias
 * string.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Audio.OutputDelay.Constants
{
    public enum OutputDelayId
    {
        [Alias("Embedded 1")] Emb1,
        [Alias("Embedded 2")] Emb2,
        [Alias("AES")] Aes,
        [Alias("Option B")] OptB,
        [Alias("Option C")] OptC,
    }
}
