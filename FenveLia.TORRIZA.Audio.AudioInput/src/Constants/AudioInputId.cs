/*
 * Lists the selectable audio inputs (two embedded, AES and two options), each tagged with a
 * display alias.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Audio.AudioInput.Constants
{
    public enum AudioInputId
    {
        [Alias("Embedded 1")   ] Emb1,
        [Alias("Embedded 2")   ] Emb2,
        [Alias("AES")          ] Aes,
        [Alias("Option B")     ] OptB,
        [Alias("Option C")     ] OptC,
    }
}
