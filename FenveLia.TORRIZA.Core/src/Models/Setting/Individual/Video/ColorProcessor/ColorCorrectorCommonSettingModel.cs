/*
 * Groups the white, black and gamma level models of one ColorCorrector and refreshes them
 * together. The constructor gives each child the same mode and processor line. The white and black
 * models wrap the corrector's level components, while the gamma model takes the whole corrector.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    public class ColorCorrectorCommonSettingModel : ModelBase<ColorCorrector>
    {
        public ColorCorrectorCommonSettingModel(ColorCorrector control, ColorCorrectionMode mode,
            ProcessorLines? index = null) : base(control, index)
        {
            Mode = mode;
            // The null-conditional passes null components when control is null instead of throwing
            // here.
            WhiteLevel = new ColorCorrectorLevelSettingModel(control?.WhiteLevel, Mode, index);
            BlackLevel = new ColorCorrectorLevelSettingModel(control?.BlackLevel, Mode, index);
            GammaLevel = new ColorCorrectorGammaLevelSettingModel(control, Mode, index);
        }

        public override void Refresh()
        {
            WhiteLevel.Refresh();
            BlackLevel.Refresh();
            GammaLevel.Refresh();
        }

        private ColorCorrectionMode Mode { get; }

        public ColorCorrectorLevelSettingModel WhiteLevel { get; }

        public ColorCorrectorLevelSettingModel BlackLevel { get; }

        public ColorCorrectorGammaLevelSettingModel GammaLevel { get; }
    }
}
