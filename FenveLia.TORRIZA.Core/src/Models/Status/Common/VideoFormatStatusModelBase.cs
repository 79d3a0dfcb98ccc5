/*
 * Holds the common format fields for option-slot module inputs and outputs, copied from the unit's
 * base format status object. Derived types such as SFPModuleInputFormatStatusModel call this
 * Refresh first and then add their own fields, so anything added here is filled before theirs.
 * There is no TRS error count or reset here; the derived input type provides those. Payload IDs
 * are formatted by VideoFormatStatusModel.ToText, so both classes show them the same way.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// Video format status of an option-slot module input or output.
    /// </summary>
    public class VideoFormatStatusModelBase : ModelBase<FormatStatusBase>, IVideoFormatStatus
    {
        /// <summary>
        /// The control is typed as FormatStatusBase. Derived types that pass a more specific status
        /// object therefore keep their own reference to reach its extra members.
        /// </summary>
        public VideoFormatStatusModelBase(FormatStatusBase control, string name, ProcessorLines? index = null)
            : base(control, index)
        {
            this.Name = name;
        }

        public override void Refresh()
        {
            // The unit's Status field is stored in ErrorStatus here, not in a property named
            // Status.
            this.ErrorStatus = this.Control.Status;
            this.Standard = this.Control.Standard;
            this.HorizontalSize = this.Control.HorizontalSize;
            this.FrameRate = this.Control.FrameRate;
            this.MappingStructure = this.Control.MappingStructure;
            this.Division = this.Control.Division;
            // Both payload ID entries are read, so PayloadId needs at least two entries.
            this.PayloadId1 = VideoFormatStatusModel.ToText(this.Control.PayloadId[0]);
            this.PayloadId2 = VideoFormatStatusModel.ToText(this.Control.PayloadId[1]);
        }

        /// <summary>
        /// Name is the label from the caller, such as "SFP TX 6" from the transmit module model.
        /// </summary>
        private string Name { get; }

        private FormatErrorStatus _errorStatus;
        public FormatErrorStatus ErrorStatus
        {
            get { return this._errorStatus; }
            private set { this.SetProperty(ref this._errorStatus, value); }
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
    }
}
