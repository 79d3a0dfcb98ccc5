/*
 * Models the converter's image improvement settings: motion sense, directional interpolation and
 * edge detect level, plus an anti-alias sub-model on the same converter control. Refresh reads the
 * three values from the control and then refreshes the anti-alias sub-model. Edge detect level
 * starts at 5, and EdgeDetectLevelReset toggles it between 5 and the last other value it held.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class ImageImproveModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public ImageImproveModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control,index)
        {
            // The anti-alias sub-model wraps this same converter control and line index.
            AntiAlias = new AntiAliasSettingModel(control, index);
        }
        private MotionSense _motionSense;
        private const int EdgeDetectLevelInitValue = 5;
        private int _edgeDetectLevelUnityValue = EdgeDetectLevelInitValue;

        public void EdgeDetectLevelReset()
        {
            // The literal 5 equals EdgeDetectLevelInitValue: with the level at 8, a reset sets 5
            // and the next one sets 8 again.
            EdgeDetectLevel = EdgeDetectLevel == 5 ? _edgeDetectLevelUnityValue : EdgeDetectLevelInitValue;
        }

        public override void Refresh()
        {
            MotionSense = Control.MotionSense;
            DirectionalEnable = Control.DirectionalInterpolation;
            EdgeDetectLevel = Control.EdgeDetectLevel;
            AntiAlias.Refresh();
        }

        public MotionSense MotionSense
        {
            get => _motionSense;
            set
            {
                if (SetProperty(ref _motionSense, value))
                {
                    Control.MotionSense = value;
                }
            }
        }

        public AntiAliasSettingModel AntiAlias { get;  }

        private bool _directionalEnable;

        public bool DirectionalEnable
        {
            get => _directionalEnable;
            set
            {
                if (SetProperty(ref _directionalEnable, value))
                {
                    Control.DirectionalInterpolation = value;
                }
            }
        }

        private int _edgeDetectLevel = EdgeDetectLevelInitValue;

        public int EdgeDetectLevel
        {
            get => _edgeDetectLevel;
            set
            {
                if (SetProperty(ref _edgeDetectLevel, value))
                {
                    // 5 is not remembered, so the reset toggle keeps the last value that differed
                    // from the start.
                    if (value != EdgeDetectLevelInitValue)           
                        _edgeDetectLevelUnityValue = value;

                    Control.EdgeDetectLevel = value;
                }
            }
        }
    }
}
