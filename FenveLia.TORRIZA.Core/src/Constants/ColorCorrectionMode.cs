/*
 * Names three colour-correction modes; the aliases read Post-Balance and Pre-Balance while the
 * members end in Balanced.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {

    public enum ColorCorrectionMode {
        [Alias("Differential")]
        Differential,

        [Alias("Post-Balance")]
        PostBalanced,

        [Alias("Pre-Balance")]
        PreBalanced,
    }
}
