/*
 * Models for the HDMI group selection and the audio multiplexer output settings. Each model
 * mirrors its control object in backing fields and forwards a value to the control only when
 * SetProperty returns true. Refresh pulls the control's values back through those same setters.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.Processor.Torriza;

using Do = FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Output
{
    public class HdmiGroupSelectItemModel : ModelBase<AudioHdmiGroup>
    {
        int GroupNum { get; }

        public HdmiGroupSelectItemModel(AudioHdmiGroup control, int initialId, FenveLia.TORRIZA.Core.Constants.ProcessorLines? index = null)
            : base(control, index)
        {
            // Seeds the selection from the 0-based id by casting it to the enum, assigning the
            // field directly so the control is not written. For example, id 2 gives
            // (HdmiAudioGroup)2 and GroupNum 3.
            this._group = (Do.HdmiAudioGroup)initialId;
            this.GroupNum = initialId + 1;
        }

        Do.HdmiAudioGroup _group;
        public Do.HdmiAudioGroup Group
        {
            get => this._group;
            set
            {
                if (this.SetProperty(ref this._group, value))
                {
                    this.Control.Group = value;
                }
            }
        }

        /// <summary>
        /// Raises the Group change notification without changing the value. This lets bound views
        /// re-read Group even when no setter call caused a change.
        /// </summary>
        public void RaiseGroupPropetyChanged()
        {
            this.RaisePropertyChanged(nameof(this.Group));
        }

        public override void Refresh()
        {
            this.Group = this.Control.Group;
        }
    }

    public class AudioMuxModel : ModelBase<AudioMux>
    {
        /// <summary>
        /// Set once in the constructor; Refresh never changes it.
        /// </summary>
        public int Group { get; }

        public AudioMuxModel(AudioMux control, int group, FenveLia.TORRIZA.Core.Constants.ProcessorLines? index = null)
            : base(control, index)
        {
            this.Group = group;
        }

        /// <summary>
        /// Pulls the clock before the enable flag. ClockGroup maps to MuxClock and Enabled maps to
        /// MuxEnabled.
        /// </summary>
        public override void Refresh()
        {
            this.ClockGroup = this.Control.MuxClock;
            this.Enabled = this.Control.MuxEnabled;
        }

        #region プロパティ

        /// <summary>
        /// mux
        /// </summary>
        bool _enabled;
        public bool Enabled
        {
            get => this._enabled;
            set
            {
                if (this.SetProperty(ref this._enabled, value))
                {
                    this.Control.MuxEnabled = value;
                }
            }
        }

        /// <summary>
        /// clock
        /// </summary>
        Do.MuxClockGroup _clockGroup;
        public Do.MuxClockGroup ClockGroup
        {
            get => this._clockGroup;
            set
            {
                if (this.SetProperty(ref this._clockGroup, value))
                {
                    this.Control.MuxClock = value;
                }
            }
        }
        #endregion
    }
}
