/*
 * Exposes four HDMI signal-format values, namely color space, RGB range, colorimetry and
 * component, as properties that only Refresh writes. The constructor only passes the control to
 * the base, so until the first Refresh each property holds its enum type's default value.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// HDMI の入出力ステータス
    /// </summary>
    public class HdmiStatusModel : ModelBase<HdmiStatus>
    {
        public HdmiStatusModel(HdmiStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            // Each value is copied straight from Control with no conversion, and the four
            // assignments do not depend on one another, so their order does not matter.
            ColorSpace = Control.ColorSpace;
            RgbRange = Control.RgbRange;
            Colorimetry = Control.Colorimetry;
            Component = Control.Component;
        }

        private HdmiColorSpace _colorSpace;
        public HdmiColorSpace ColorSpace
        {
            get => _colorSpace;
            private set => SetProperty(ref _colorSpace, value);
        }

        private HdmiRgbRange _rgbRange;
        public HdmiRgbRange RgbRange
        {
            get => _rgbRange;
            private set => SetProperty(ref _rgbRange, value);
        }

        private HdmiColorimetry _colorimetry;
        public HdmiColorimetry Colorimetry
        {
            get => _colorimetry;
            private set => SetProperty(ref _colorimetry, value);
        }

        private HdmiComponent _component;
        public HdmiComponent Component
        {
            get => _component;
            private set => SetProperty(ref _component, value);
        }
    }
}
