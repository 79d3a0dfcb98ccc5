/*
 * Mirrors four HDMI settings of a control as bindable properties: mode, color space, RGB range and
 * colorimetry. The fields stay at their defaults until Refresh copies each one from the control.
 * Each setter writes to the control only when its value changes.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Hdmi
{
    public class HdmiSettingModel : ModelBase<FenveLia.Processor.Torriza.HdmiSettings>
    {
        #region field
        private HdmiMode _mode;
        private HdmiColorSpace _colorSpace;
        private HdmiRgbRange _rgbRange;
        private HdmiColorimetry _colorimetry;
        #endregion

        public HdmiSettingModel(FenveLia.Processor.Torriza.HdmiSettings control, ProcessorLines? index = null) :
            base(control, index)
        {
        }
        
        /// <summary>
        /// Uses the setters, so any value that differs from the cached one is also sent back to the
        /// control, in this order.
        /// </summary>
        public override void Refresh()
        {
            Mode       = Control.Mode;
            ColorSpace = Control.ColorSpace;
            RgbRange   = Control.RgbRange;
            Colorimetry= Control.Colorimetry;
        }

        #region property
        public HdmiMode Mode
        {
            get => _mode;
            set { if (SetProperty(ref _mode, value)) { Control.Mode = value; } }
        }

        public HdmiColorSpace ColorSpace
        {
            get => _colorSpace;
            set { if (SetProperty(ref _colorSpace, value)) { Control.ColorSpace = value; } }
        }


        public HdmiRgbRange RgbRange
        {
            get => _rgbRange;
            set { if (SetProperty(ref _rgbRange, value)) { Control.RgbRange = value; } }
        }


        public HdmiColorimetry Colorimetry
        {
            get => _colorimetry;
            set { if (SetProperty(ref _colorimetry, value)) { Control.Colorimetry = value; } }
        }

        #endregion
    }
}
