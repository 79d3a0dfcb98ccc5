/*
 * Mirrors the format status of one input, output or processing stage of the unit. It covers error
 * state, standard, size, rate, mapping and division, both payload IDs as hex text, and the TRS
 * error count. Refresh copies the values and formats the payload IDs. ErrorCountReset writes back
 * to the unit by stepping its reset trigger. The payload formatter is shared with
 * VideoFormatStatusModelBase.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// Video format status of one input, output or processing stage, with its TRS error count.
    /// </summary>
    public class VideoFormatStatusModel : ModelBase<FormatStatus>, IInputVideoFormatStatusError
    {
        public VideoFormatStatusModel(FormatStatus control, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            // DbgMsg is the label the caller supplies, such as "Input " followed by the terminal
            // name from VideoTerminalsStatusModel.
            this.DbgMsg = dbgMsg;
        }

        public override void Refresh()
        {
            this.Status = this.Control.Status;
            this.Standard = this.Control.Standard;
            this.HorizontalSize = this.Control.HorizontalSize;
            this.FrameRate = this.Control.FrameRate;
            this.MappingStructure = this.Control.MappingStructure;
            this.Division = this.Control.Division;
            // PayloadId needs at least two entries, and the bytes of each entry become one hex
            // string.
            this.PayloadId1 = ToText(this.Control.PayloadId[0]);
            this.PayloadId2 = ToText(this.Control.PayloadId[1]);
            this.TrsError = this.Control.TrsError;
            // ErrorCount can be set from outside, yet each Refresh resets it to the unit's TRS
            // count.
            this.ErrorCount = this.TrsError;
        }

        /// <summary>
        /// The four bytes of a payload ID as hex, for example "89 CA 00 01".
        /// </summary>
        internal static string ToText(IReadOnlyList<byte> payload) => string.Join(" ", payload.Select(b => $"{b:X2}"));

        /// <summary>
        /// Counts up the unit's 3-bit reset trigger, which clears the TRS error count.
        /// </summary>
        public void ErrorCountReset()
        {
            // The & 7 keeps the trigger within 0 to 7, so 7 wraps to 0 and every call writes a
            // value different from the last. Only the trigger is written; TrsError and ErrorCount
            // keep their values until the next Refresh.
            this.Control.ErrorReset = (this.Control.ErrorReset + 1) & 7;
        }

        private string DbgMsg { get; }

        /// <summary>
        /// This class has the same format properties as VideoFormatStatusModelBase, except that the
        /// error state is named Status here and ErrorStatus there.
        /// </summary>
        private FormatErrorStatus _status;
        public FormatErrorStatus Status
        {
            get { return this._status; }
            private set { this.SetProperty(ref this._status, value); }
        }

        private FormatStandardStatus _standard;
        public FormatStandardStatus Standard
        {
            get { return this._standard; }
            private set { this.SetProperty(ref this._standard, value); }
        }

        private FormatHorizontalSizeStatus _horizontalSize;
        public FormatHorizontalSizeStatus HorizontalSize
        {
            get { return this._horizontalSize; }
            private set { this.SetProperty(ref this._horizontalSize, value); }
        }

        private FormatRateStatus _frameRate;
        public FormatRateStatus FrameRate
        {
            get { return this._frameRate; }
            private set { this.SetProperty(ref this._frameRate, value); }
        }

        private FormatLevelStatus _mappingStructure;
        public FormatLevelStatus MappingStructure
        {
            get { return this._mappingStructure; }
            private set { this.SetProperty(ref this._mappingStructure, value); }
        }

        private FormatDivisionStatus _division;
        public FormatDivisionStatus Division
        {
            get { return this._division; }
            private set { this.SetProperty(ref this._division, value); }
        }

        /// <summary>
        /// Payload IDs are shown as uppercase two-digit hex bytes separated by spaces; for example,
        /// bytes 10 and 255 give "0A FF".
        /// </summary>
        private string _payloadId1;
        public string PayloadId1
        {
            get { return this._payloadId1; }
            private set { this.SetProperty(ref this._payloadId1, value); }
        }

        private string _payloadId2;
        public string PayloadId2
        {
            get { return this._payloadId2; }
            private set { this.SetProperty(ref this._payloadId2, value); }
        }

        /// <summary>
        /// This is the raw TRS error count from the unit, and ErrorCount starts again from it on
        /// every Refresh.
        /// </summary>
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
