/*
 * Lists audio source categories, each paired through an Alias attribute with its display text.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {

    public enum AudioCategory {
        [Alias("Embedded 1")] Embedded1,
        [Alias("Embedded 2")] Embedded2,
        [Alias("HDMI")] Hdmi,
        [Alias("AES")] Aes,
        /// <summary>
        /// Each option member's alias gives its interface type in brackets after the word Option.
        /// </summary>
        [Alias("Option (AES)")] OptAes,
        [Alias("Option (AES-UBLC)")] OptAesUblc,
        [Alias("Option (Analog)")] OptAnalog,
        [Alias("Option (MADI)")] OptMadi,
        [Alias("Option (Dante)")] OptDante,
    }
}
