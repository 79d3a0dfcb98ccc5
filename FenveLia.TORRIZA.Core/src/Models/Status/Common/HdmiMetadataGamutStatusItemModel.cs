/*
 * Holds the X and Y coordinates of one gamut point from the HDMI input metadata, tagged with the
 * primary or white point it belongs to.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// HDMI メタデータのガマット座標（ステータス）
    /// </summary>
    public class HdmiMetadataGamutStatusItemModel : ModelBase<HdmiMetadataGamutStatusItem>
    {
        public HdmiMetadataGamutStatusItemModel(HdmiMetadataGamutStatusItem control, HdmiMetadataGamutCategory factor)
            : base(control)
        {
            // Factor is fixed at construction. HdmiMetadataInputStatusModel sets it to Red, Green,
            // Blue or WhitePoint to match the control it passes in.
            Factor = factor;
        }

        public override void Refresh()
        {
            X = Control.X;
            Y = Control.Y;
        }

        /// <summary> Red, Green, Blue, White Point </summary>
        public HdmiMetadataGamutCategory Factor { get; }

        private int _x;
        public int X
        {
            get => _x;
            // The setters are public but do not write to the control. A value set here is replaced
            // by the next Refresh.
            set => SetProperty(ref _x, value);
        }

        private int _y;
        public int Y
        {
            get => _y;
            set => SetProperty(ref _y, value);
        }
    }
}
