/*
 * Builds one common color corrector model per correction mode over a single ColorProcess and
 * refreshes them together. The dictionary is filled once in the constructor and the property has
 * no setter, so callers look up a mode's white, black and gamma models by key.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using FenveLia.TORRIZA.Core.Base;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    public class ColorCorrectorSettingModel : ModelBase<ColorProcess>
    {
        public ColorCorrectorSettingModel(ColorProcess control, ProcessorLines? index = null) : base(control, index)
        {
            // PreBalanced wraps BalancedColorCorrection2 and PostBalanced wraps
            // BalancedColorCorrection; a null control gives each entry a null corrector.
            ColorCorrector = new Dictionary<ColorCorrectionMode, ColorCorrectorCommonSettingModel>
            {
                { ColorCorrectionMode.Differential,
                    new ColorCorrectorCommonSettingModel(
                        control?.DifferentialColorCorrection,
                        ColorCorrectionMode.Differential,
                        index) },
                { ColorCorrectionMode.PreBalanced,
                    new ColorCorrectorCommonSettingModel(
                        control?.BalancedColorCorrection2,
                        ColorCorrectionMode.PreBalanced,
                        index) },
                { ColorCorrectionMode.PostBalanced,
                    new ColorCorrectorCommonSettingModel(
                        control?.BalancedColorCorrection,
                        ColorCorrectionMode.PostBalanced,
                        index)
                }
            };
        }

        public override void Refresh()
        {
            // Entries whose model is null are skipped.
            ColorCorrector.ForEach(pair => pair.Value?.Refresh());
        }

        public Dictionary<ColorCorrectionMode, ColorCorrectorCommonSettingModel> ColorCorrector { get; }
    }
}
