/*
 * Models one Dolby E alignment component. It has a channel selection and an Fs selection that are
 * written through to Control, a private 3-bit alignment counter, and a nested status model built
 * over control.Status. RunAlignment bumps the counter so that each call yields a new value and
 * Control.SetAlign is rewritten. Refresh reads the selections and the counter from Control and
 * then refreshes the status.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.OutputDelay
{
    public class DolbyEAlignmentComponentModel : ModelBase<AudioDolbyEAlignComponent>
    {
        private DolbyESelectChannel _selectChannel;
        private DolbyESelectFs _selectFs;
        private int _alignment;

        public DolbyEAlignmentComponentModel(AudioDolbyEAlignComponent control, string dbgMsg,
            ProcessorLines? index = null) : base(control, index)
        {
            DbgMsg = dbgMsg;
            Status = new DolbyEAlignmentStatusModel(control.Status, dbgMsg);
        }

        private string DbgMsg { get; }

        public DolbyESelectChannel SelectChannel
        {
            get => _selectChannel;
            set
            {
                if (SetProperty(ref _selectChannel, value))
                {
                    Control.Channel = value;
                }
            }
        }

        public DolbyESelectFs SelectFs
        {
            get => _selectFs;
            set
            {
                if (SetProperty(ref _selectFs, value))
                {
                    Control.Fs = value;
                }
            }
        }

        private int Alignment
        {
            get => _alignment;
            set
            {
                if (SetProperty(ref _alignment, value))
                {
                    Control.SetAlign = value;
                }
            }
        }

        public DolbyEAlignmentStatusModel Status { get; }

        public override void Refresh()
        {
            SelectChannel = Control.Channel;
            SelectFs = Control.Fs;
            Alignment = Control.SetAlign;
            Status.Refresh();
        }

        /// <summary>
        /// (Alignment + 1) &amp; 7 stays within 0 to 7, so after 7 the next value is 0. Refresh
        /// loads Alignment from Control.SetAlign, so counting resumes from that value.
        /// </summary>
        public void RunAlignment() => Alignment = (Alignment + 1) & 7;
        
    }
}
