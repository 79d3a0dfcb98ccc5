/*
 * Extends the shared slot-module format status with the SFP receive fields: display type, bit rate
 * and TRS error count. Refresh lets the base copy the common format fields first. It then copies
 * the SFP fields from the same unit object, which this class also keeps under its SFP type.
 */
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// Video format status of an SFP module input, with its display type, bit rate and TRS errors.
    /// </summary>
    public class SFPModuleInputFormatStatusModel : VideoFormatStatusModelBase, ISFPVideoFormatStatus, IInputVideoFormatStatusError
    {
        /// <summary>
        /// This is the same object the base holds as Control. It is kept as SFPC4InputFormatStatus
        /// so the SFP members and ErrorReset can be reached without a cast.
        /// </summary>
        private readonly SFPC4InputFormatStatus _input;

        public SFPModuleInputFormatStatusModel(SFPC4InputFormatStatus control, string name, ProcessorLines? index = null)
            : base(control, name, index)
        {
            _input = control;
        }

        public override void Refresh()
        {
            base.Refresh();
            this.Display = _input.Display;
            this.BitRate = _input.BitRate;
            this.TrsError = _input.TrsError;
            // ErrorCount has a public setter, but each Refresh replaces whatever was set with the
            // unit's TRS count.
            this.ErrorCount = this.TrsError;
        }

        /// <summary>
        /// Counts up the unit's 3-bit reset trigger, which clears the TRS error count.
        /// </summary>
        public void ErrorCountReset()
        {
            // Masking with 7 keeps the trigger in 0 to 7: 3 becomes 4 and 7 wraps to 0, so every
            // call changes the value.
            _input.ErrorReset = (_input.ErrorReset + 1) & 7;
        }

        private RxDisplayType _display;
        public RxDisplayType Display
        {
            get { return this._display; }
            private set { this.SetProperty(ref this._display, value); }
        }

        private RxBitRate _bitRate;
        public RxBitRate BitRate
        {
            get { return this._bitRate; }
            private set { this.SetProperty(ref this._bitRate, value); }
        }

        private int _trsError;
        public int TrsError
        {
            get { return this._trsError; }
            private set { this.SetProperty(ref this._trsError, value); }
        }

        private int _errorCount;
        public int ErrorCount
        {
            get { return this._errorCount; }
            set { this.SetProperty(ref this._errorCount, value); }
        }
    }
}
