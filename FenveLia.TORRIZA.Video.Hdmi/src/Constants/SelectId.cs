/*
 * Selects the input or the output side, with Input as value 0.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.Hdmi.Constants {
    public enum SelectId {
        [Alias("input")]
        Input = 0,
        [Alias("output")]
        Output = 1,
    }
}
