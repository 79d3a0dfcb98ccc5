/*
 * Copies the ARIB STD-B39 audio mode, downmix and extended mode that a line's input reports into
 * properties on each Refresh.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    /// <summary>
    /// The ARIB STD-B39 audio mode a line's input carries.
    /// </summary>
    public class InputAribB39Status : ModelBase<AribB39Status>
    {
        /// <summary>
        /// The optional index is only passed to the base; no status is read until Refresh.
        /// </summary>
        public InputAribB39Status(AribB39Status control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            // The values are kept as the unit's enum values, with no mapping.
            this.AudioMode = this.Control.AudioMode;
            this.AudioDownmix = this.Control.AudioDownmix;
            // The unit's field is named AudioExtendMode, while the property is named
            // AudioExtendedMode.
            this.AudioExtendedMode = this.Control.AudioExtendMode;
        }

        public B39AudioMode AudioMode
        {
            get { return this._audioMode; }
            private set { this.SetProperty(ref this._audioMode, value); }
        }
        private B39AudioMode _audioMode;

        public B39AudioDownmix AudioDownmix
        {
            get { return this._audioDownmix; }
            private set { this.SetProperty(ref this._audioDownmix, value); }
        }
        private B39AudioDownmix _audioDownmix;

        public B39AudioExtendedMode AudioExtendedMode
        {
            get { return this._audioExtendedMode; }
            private set { this.SetProperty(ref this._audioExtendedMode, value); }
        }
        private B39AudioExtendedMode _audioExtendedMode;
    }
}
