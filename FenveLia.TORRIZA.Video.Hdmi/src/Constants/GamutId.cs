/*
 * Names the four gamut coordinates (red, green, blue and white point), each tagged with an alias
 * string.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.Hdmi.Constants {
    public enum GamutId {
        [Alias("GamutRed")]
        Red = 0,
        [Alias("GamutGreen")]
        Green = 1,
        [Alias("GamutBlue")]
        Blue = 2,
        [Alias("GamutWhitePoint")]
        WhitePoint = 3,
    }
}
