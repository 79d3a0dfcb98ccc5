/*
 * Mirrors the five trigger flags of one line's EventTrigger as bindable properties: the SD, 720,
 * 1080 and 2160 input formats and the audio format. Refresh pulls each flag from the control into
 * its property through the same setters that a view uses. Each setter writes the control only when
 * the value differs from its cached field, so a Refresh also writes back each flag it updates,
 * with the value it has just read.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting
{
    /// <summary>
    /// The event triggers of one line: which input formats and whether the audio format start an
    /// event load.
    /// </summary>
    public class EventTriggerModel : ModelBase<EventTrigger>
    {
        /// <summary>
        /// index names the line, FS1 or FS2. The caller passes that line's own EventTrigger; for
        /// example, SettingParameterModel passes EventTriggers[0] with FS1.
        /// </summary>
        public EventTriggerModel(EventTrigger control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        /// <summary>
        /// Each flag is read here, so a change the unit reports reaches the view only after the
        /// next Refresh.
        /// </summary>
        public override void Refresh()
        {
            this.FormatSD = this.Control.FormatSD;
            this.Format720 = this.Control.Format720;
            this.Format1080 = this.Control.Format1080;
            this.Format2160 = this.Control.Format2160;
            this.AudioFormat = this.Control.AudioFormat;
        }

        private bool _formatSD;

        /// <summary> 525/625 入力でトリガー </summary>
        public bool FormatSD
        {
            get => _formatSD;
            set
            {
                // SetProperty returns true only on a change and then raises the notification. For
                // example, setting true twice writes Control.FormatSD once. The other four flags
                // follow the same rule.
                if (SetProperty(ref _formatSD, value))
                    Control.FormatSD = value;
            }
        }

        private bool _format720;

        /// <summary> 720 入力でトリガー </summary>
        public bool Format720
        {
            get => _format720;
            set
            {
                if (SetProperty(ref _format720, value))
                    Control.Format720 = value;
            }
        }

        private bool _format1080;

        /// <summary> 1080 入力でトリガー </summary>
        public bool Format1080
        {
            get => _format1080;
            set
            {
                if (SetProperty(ref _format1080, value))
                    Control.Format1080 = value;
            }
        }

        private bool _format2160;

        /// <summary> 2160 入力でトリガー </summary>
        public bool Format2160
        {
            get => _format2160;
            set
            {
                if (SetProperty(ref _format2160, value))
                    Control.Format2160 = value;
            }
        }

        private bool _audioFormat;

        /// <summary> オーディオフォーマットでトリガー </summary>
        public bool AudioFormat
        {
            get => _audioFormat;
            set
            {
                if (SetProperty(ref _audioFormat, value))
                    Control.AudioFormat = value;
            }
        }
    }
}
