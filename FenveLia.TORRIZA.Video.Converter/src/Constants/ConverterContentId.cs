/*
 * Names the converter's content sections, pairing each enum member with an Alias label that can
 * differ from its name, as DivisionConvert's does.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.Converter.Constants
{
    public enum ConverterContentId
    {
        [Alias("Adaptive NR")] Detail2NR,

        [Alias("Format Convert")] FormatConvert,

        [Alias("Delay")] Delay,

        [Alias("Resize")] Resize,

        [Alias("2SI - SQD")] DivisionConvert,

        [Alias("Multi Enhance")] MultiEnhance,

        [Alias("Detail 1")] Detail1,

        [Alias("Level A - B")] LevelConvert
    }
}
