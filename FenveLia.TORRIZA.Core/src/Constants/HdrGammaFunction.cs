/*
 * Eotf is shown as Input and Oetf as Output.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    public enum HdrGammaFunction {
        [Alias("Input")]
        Eotf,

        [Alias("Output")]
        Oetf,
    }
}
