/*
 * Names the red, green and blue gamut points and the white point for HDMI metadata, plus None as
 * the last member.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    public enum HdmiMetadataGamutCategory {
        [Alias("Red")]
        Red,

        [Alias("Green")]
        Green,

        [Alias("Blue")]
        Blue,

        [Alias("White Point")]
        WhitePoint,

        [Alias("None")]
        None,
    }
}
