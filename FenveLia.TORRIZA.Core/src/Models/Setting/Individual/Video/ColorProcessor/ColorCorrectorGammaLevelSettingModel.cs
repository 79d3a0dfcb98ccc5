/*
 * Extends the per-channel level model with the gamma curve and gamma range, which are read from
 * and written to the ColorCorrector itself rather than its GammaLevel component. GammaRangeReset
 * toggles between the initial range of 1000 and the last other range the setter saw.
 */
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    public class ColorCorrectorGammaLevelSettingModel : ColorCorrectorLevelSettingModel
    {
        public ColorCorrectorGammaLevelSettingModel(ColorCorrector colorCorrector, ColorCorrectionMode mode,ProcessorLines? index) :
            base(colorCorrector?.GammaLevel, mode, index)
        {
            ColorCorrector = colorCorrector;
        }

        /// <summary>
        /// Example: after GammaRange is set to 1200, a reset sets 1000 and a second reset restores
        /// 1200. If no other value was ever set, the remembered value is still 1000 and the reset
        /// changes nothing.
        /// </summary>
        public void GammaRangeReset()
        {
            GammaRange = GammaRange == GammaRangeInitValue ? _gammaRangeUnityValue : GammaRangeInitValue;
        }

        /// <summary>
        /// Runs the base refresh first, then pulls curve and range, so a refreshed range other than
        /// 1000 becomes the reset target.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            GammaCurve = ColorCorrector.GammaCurve;
            GammaRange = ColorCorrector.GammaRange;
        }

        private ColorCorrector ColorCorrector { get; }
        private GammaCurve _gammaCurve;

        public GammaCurve GammaCurve
        {
            get => _gammaCurve;
            set
            {
                if (SetProperty(ref _gammaCurve, value))
                {
                    ColorCorrector.GammaCurve = value;
                }
            }
        }

        private const int GammaRangeInitValue = 1000;

        private int _gammaRangeUnityValue = GammaRangeInitValue;
        private int _gammaRange = GammaRangeInitValue;

        public int GammaRange
        {
            get => _gammaRange;
            set
            {
                if (SetProperty(ref _gammaRange, value))
                {
                    if (value != GammaRangeInitValue)
                    {
                        _gammaRangeUnityValue = value;
                    }
                    ColorCorrector.GammaRange = value;
                }
            }
        }
    }
}
