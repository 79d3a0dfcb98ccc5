/*
 * Models the converter's aspect settings: SD output, HD output and SD input aspect plus the
 * scaling switch, and owns size, position and crop sub-models that wrap the same converter
 * control. Refresh reads the four aspect fields from the control first and then refreshes each
 * sub-model, so one call brings the whole aspect block in line with the control. Every setter
 * writes to the control only when the cached value changes.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class AspectConverterModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public AspectConverterModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control,index)
        {
            // All three sub-models share this control and line index, so their writes go to the
            // same converter.
            Size = new AspectSizeModel(control, index);
            Position = new AspectPositionModel(control, index);
            Crop = new AspectCropModel(control, index);
        }

        /// <summary>
        /// Until the first refresh, SD output starts at a 16:9 protected letterbox. The other aspect fields start at
        /// their enum defaults.
        /// </summary>
        private HdToSdAspect _sdOutput = HdToSdAspect.StdLetterbox16To9Protected;

        public override void Refresh()
        {
            SdOutput = Control.SDOutputAspect;
            HdOutput = Control.HDOutputAspect;
            SdInput = Control.SDInputAspect;
            // Scaling is read before the sub-models refresh, so any size, position or crop values
            // written back reach the control after the scaling switch.
            Scaling = Control.ScalingEnable;
            

            Size.Refresh();
            Position.Refresh();
            Crop.Refresh();
        }

        public HdToSdAspect SdOutput
        {
            get => _sdOutput;
            set
            {
                if (SetProperty(ref _sdOutput, value))
                {
                    Control.SDOutputAspect = value;
                }
            }
        }

        /// <summary>
        /// Unlike _sdOutput, this field starts at the enum default, so the first Refresh writes
        /// back only if the control reports something else.
        /// </summary>
        private SdToHdAspect _hdOutput;

        public SdToHdAspect HdOutput
        {
            get => _hdOutput;
            set
            {
                if (SetProperty(ref _hdOutput, value))
                {
                    Control.HDOutputAspect = value;
                }
            }
        }

        private SdInputAspect _sdInput ;

        public SdInputAspect SdInput
        {
            get => _sdInput;
            set
            {
                if (SetProperty(ref _sdInput, value))
                {
                    Control.SDInputAspect = value;
                }
            }
        }

        private ScalingEnable _scaling;

        public ScalingEnable Scaling
        {
            get => _scaling;
            set
            {
                if (SetProperty(ref _scaling, value))
                {
                    Control.ScalingEnable = value;
                }
            }
        }

        public AspectSizeModel Size { get; }

        public AspectPositionModel Position { get; }

        public AspectCropModel Crop { get; }
    }
}
