/*
 * Wraps one converter's status. The output format and delay child models are built once in the
 * constructor. Refresh refreshes both children, then copies the four maximum position and crop
 * values from the raw control.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    public class ConverterStatusModel : ModelBase<VideoStatusConverter>
    {
        public ConverterStatusModel( VideoStatusConverter control, TimeSpanStatus delay, ProcessorLines? index = null )
            : base(control, index)
        {
            // D prints the index as its numeric value, so the format and delay labels carry the
            // line number rather than its name.
            this.Format = new VideoFormatStatusModel( control.OutputFormat, $"Converter {this.Index:D}" );
            // The delay data comes from the separately passed TimeSpanStatus, not from control.
            this.Delay = new DelayTimeSpanModel( delay, $"Converter { this.Index:D} Delay");
        }

        public override void Refresh()
        {
            this.Format.Refresh();
            this.Delay.Refresh();

            // The setters below are public, but each Refresh overwrites whatever outside code put
            // there with the control's values.
            this.MaxPositionH = this.Control.PositionHMux;
            this.MaxPositionV = this.Control.PositionVMux;
            this.MaxCropH = this.Control.CropHMux;
            this.MaxCropV = this.Control.CropVMux;
        }

        public VideoFormatStatusModel Format { get; }
        public DelayTimeSpanModel Delay { get; }

        public int MaxPositionH
        {
            get { return this._maxPositionH; }
            set { this.SetProperty(ref this._maxPositionH, value); }
        }
        private int _maxPositionH = 0;

        public int MaxPositionV
        {
            get { return this._maxPositionV; }
            set { this.SetProperty(ref this._maxPositionV, value); }
        }
        private int _maxPositionV = 0;

        public int MaxCropH
        {
            get { return this._maxCropH; }
            set { this.SetProperty(ref this._maxCropH, value); }
        }
        private int _maxCropH = 0;

        public int MaxCropV
        {
            get { return this._maxCropV; }
            set { this.SetProperty(ref this._maxCropV, value); }
        }
        private int _maxCropV = 0;
    }
}
