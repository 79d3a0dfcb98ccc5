/*
 * Lists ten user 3D LUT slots, User00 to User09, each tagged by Alias with the source and target
 * formats it converts between.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public enum Lut3DType
    {
        /// <summary>
        /// Slots 00 to 03 cover SDR and HLG in both directions, each once scene referred and once
        /// display referred.
        /// </summary>
        [Alias("SDR / 709 >> HLG / 2020 Scene Referred")]
        User00,
        [Alias("SDR / 709 >> HLG / 2020 Display Referred")]
        User01,
        [Alias("HLG / 2020 >> SDR / 709 Scene Referred")]
        User02,
        [Alias("HLG / 2020 >> SDR / 709 Display Referred")]
        User03,
        [Alias("S-Log3 / 2020 >> HLG / 2020")]
        User04,
        [Alias("S-Log3 (Live) / 2020 >> HLG / 2020")]
        User05,
        [Alias("HLG (Live) / 2020 >> HLG / 2020")]
        User06,
        [Alias("HLG / 2020 >> HLG (Live) / 2020")]
        User07,
        [Alias("SDR / 709 >> HLG (Live) / 2020")]
        User08,
        [Alias("HLG (Live) / 2020 >> SDR / 709")]
        User09,
    }
}
