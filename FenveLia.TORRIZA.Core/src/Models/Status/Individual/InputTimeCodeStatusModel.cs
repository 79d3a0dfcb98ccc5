/*
 * Mirrors one line's input time code status into properties. Refresh copies the detect flags and
 * time codes for LTC, the two VITC fields and D-VITC from the wrapped control, and each private
 * setter goes through SetProperty. Until the first Refresh call, every flag reads false and every
 * time code reads 0.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    /// <summary>
    /// The time codes detected on a line's input: LTC, VITC (two fields) and D-VITC.
    /// </summary>
    public class InputTimeCodeStatusModel : ModelBase<InputTimeCodeStatus>
    {
        /// <summary>
        /// The optional line index is handed to the base constructor unchanged.
        /// </summary>
        public InputTimeCodeStatusModel(InputTimeCodeStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        /// <summary>
        /// Reads Vitcs[0] and Vitcs[1], so the control must expose at least two VITC entries. Time
        /// codes pass through as the raw uint values read.
        /// </summary>
        public override void Refresh()
        {
            this.LtcDetect = this.Control.Ltc.Detection;
            this.LtcTimeCode = this.Control.Ltc.TimeCode;
            // Both VITC detect flags must be set before the time code line below, because its
            // choice tests these properties. With neither field detected, field 1's time code is
            // still shown.
            this.VitcField1Detect = this.Control.Vitcs[0].Detection;
            this.VitcField2Detect = this.Control.Vitcs[1].Detection;
            // One VITC time code is shown: field 1's, or field 2's when only field 2 carries it.
            this.VitcTimeCode = this.VitcField1Detect || !this.VitcField2Detect ? this.Control.Vitcs[0].TimeCode : this.Control.Vitcs[1].TimeCode;
            this.DvitcDetect = this.Control.Dvitc.Detection;
            this.DvitcTimeCode = this.Control.Dvitc.TimeCode;
        }

        public bool LtcDetect
        {
            get { return this._ltcDetect; }
            private set { this.SetProperty(ref this._ltcDetect, value); }
        }
        private bool _ltcDetect;

        public uint LtcTimeCode
        {
            get { return this._ltcTimeCode; }
            private set { this.SetProperty(ref this._ltcTimeCode, value); }
        }
        private uint _ltcTimeCode;

        public bool VitcField1Detect
        {
            get { return this._vitcField1Detect; }
            private set { this.SetProperty(ref this._vitcField1Detect, value); }
        }
        private bool _vitcField1Detect;

        public bool VitcField2Detect
        {
            get { return this._vitcField2Detect; }
            private set { this.SetProperty(ref this._vitcField2Detect, value); }
        }
        private bool _vitcField2Detect;

        public uint VitcTimeCode
        {
            get { return this._vitcTimeCode; }
            private set { this.SetProperty(ref this._vitcTimeCode, value); }
        }
        private uint _vitcTimeCode;

        public bool DvitcDetect
        {
            get { return this._dvitcDetect; }
            private set { this.SetProperty(ref this._dvitcDetect, value); }
        }
        private bool _dvitcDetect;

        public uint DvitcTimeCode
        {
            get { return this._dvitcTimeCode; }
            private set { this.SetProperty(ref this._dvitcTimeCode, value); }
        }
        private uint _dvitcTimeCode;
    }
}
