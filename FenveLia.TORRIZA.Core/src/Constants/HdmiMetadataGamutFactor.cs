/*
 * Picks the x or y coordinate; the lowercase members carry uppercase aliases.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    public enum HdmiMetadataGamutFactor {
        [Alias("X")]
        x,

        [Alias("Y")]
        y,
    }
}
