/*
 * Wraps one output time code of a line. Type is fixed at construction to tell which time code type
 * this instance stands for, and Refresh copies the control's current TimeCode through SetProperty.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    /// <summary>
    /// The time code a line outputs for one time code type.
    /// </summary>
    public class OutputTimeCodeStatusModel : ModelBase<OutputTimeCodeStatus>
    {
        /// <summary>
        /// Unlike the other status models, this passes no line index to the base.
        /// </summary>
        public OutputTimeCodeStatusModel(OutputTimeCodeStatus control, TimeCodeType type)
            : base(control)
        {
            this.Type = type;
        }

        public override void Refresh()
        {
            this.TimeCode = this.Control.TimeCode;
        }

        public TimeCodeType Type { get; }

        public uint TimeCode
        {
            get { return this._timeCode; }
            private set { this.SetProperty(ref this._timeCode, value); }
        }
        private uint _timeCode;
    }
}
