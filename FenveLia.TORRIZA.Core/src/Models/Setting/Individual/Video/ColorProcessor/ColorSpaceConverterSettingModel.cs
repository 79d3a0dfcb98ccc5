/*
 * Mirrors the input and output color spaces of a ColorProcess. Refresh converts the control's
 * stored values to ColorSpace and assigns them through the setters, which write back to the
 * control only on a change.
 */
using System;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    public class ColorSpaceConverterSettingModel : ModelBase<ColorProcess>
    {
        public ColorSpaceConverterSettingModel(ColorProcess control, ProcessorLines? index = null) : base(control, index)
        {
        }

        public override void Refresh()
        {
            // Enum.ToObject maps by numeric value, so a number with no named ColorSpace member
            // still becomes a ColorSpace value rather than throwing.
            Input = (ColorSpace)Enum.ToObject(typeof(ColorSpace), Control.InputColorSpace);
            Output = (ColorSpace)Enum.ToObject(typeof(ColorSpace), Control.OutputColorSpace);
        }

        private ColorSpace _input;

        public ColorSpace Input
        {
            get => _input;
            set
            {
                if (SetProperty(ref _input, value))
                {
                    Control.InputColorSpace = value;
                }
            }
        }

        private ColorSpace _output;

        public ColorSpace Output
        {
            get => _output;
            set
            {
                if (SetProperty(ref _output, value))
                {
                    Control.OutputColorSpace = value;
                }
            }
        }
    }
}
