/*
 * Holds a line's processor status: the processing format as a nested VideoFormatStatusModel, plus
 * three AvailableFlag values for frame delay, additional delay and source LTC. Refresh updates the
 * nested format first and then copies the three flags from the control, so one call brings the
 * whole object up to date.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    /// <summary>
    /// A line's processing format and which delays and LTC source are available.
    /// </summary>
    public class ProcessorStatusModel : ModelBase<VideoStatusProcessor>
    {
        public ProcessorStatusModel(VideoStatusProcessor control, ProcessorLines? index = null)
            : base(control, index)
        {
            // The format model is built once from control.Format with the fixed label "Processor".
            // The synchronizer model instead puts its line index in its labels.
            this.Format = new VideoFormatStatusModel(control.Format, "Processor");
        }

        public override void Refresh()
        {
            this.Format.Refresh();
            this.FrameDelaySts = this.Control.AvailableFrameDelay;
            this.AdditionalDelaySts = this.Control.AvailableAdditionalDelay;
            this.SourceLtcSts = this.Control.AvailableSourceLtc;
        }

        /// <summary>
        /// Get-only, so the same nested instance lives as long as this object and is updated in
        /// place by Refresh.
        /// </summary>
        public VideoFormatStatusModel Format { get; }

        public AvailableFlag FrameDelaySts
        {
            get { return this._frameDelaySts; }
            private set { this.SetProperty(ref this._frameDelaySts, value); }
        }
        private AvailableFlag _frameDelaySts;

        public AvailableFlag AdditionalDelaySts
        {
            get { return this._additionalDelaySts; }
            private set { this.SetProperty(ref this._additionalDelaySts, value); }
        }
        private AvailableFlag _additionalDelaySts;

        public AvailableFlag SourceLtcSts
        {
            get { return this._sourceLtcSts; }
            private set { this.SetProperty(ref this._sourceLtcSts, value); }
        }
        private AvailableFlag _sourceLtcSts;
    }
}
