/*
 * Identifies audio gain groups; the two embedded members are labelled FS 1 and FS 2 rather than
 * Embedded.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    public enum AudioGainId {
        [Alias("FS 1")] Embedded1,
        [Alias("FS 2")] Embedded2,
        [Alias("AES")] Aes,
        [Alias("Option")] Option,
        [Alias("AnalogB")] AnalogB,
        [Alias("MADI")] Madi,
    }
}
