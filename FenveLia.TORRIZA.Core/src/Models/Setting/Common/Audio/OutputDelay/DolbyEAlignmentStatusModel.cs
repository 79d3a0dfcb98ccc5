/*
 * Mirrors AudioDolbyAlignStatus as three values: the selected channel, a Dolby E status and a line
 * value. None of the setters write to Control, so changes made here never reach Control. Refresh
 * copies all three values in from Control.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.OutputDelay
{
    public class DolbyEAlignmentStatusModel : ModelBase<AudioDolbyAlignStatus>
    {
        private SelectedDolbyEChannel _selectedChannel;
        private DolbyEStatus _status;
        private int _line;

        public DolbyEAlignmentStatusModel(AudioDolbyAlignStatus control, string dbgMsg,
            ProcessorLines? index = null) : base(control, index)
        {
            DbgMsg = dbgMsg;
        }

        private string DbgMsg { get; }

        public SelectedDolbyEChannel SelectedChannel
        {
            get => _selectedChannel;
            // SelectedChannel can be set only from inside this class, whereas Status and Line have
            // public setters.
            private set => SetProperty(ref _selectedChannel, value);
        }

        public DolbyEStatus Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public int Line
        {
            get => _line;
            set => SetProperty(ref _line, value);
        }

        public override void Refresh()
        {
            SelectedChannel = Control.Selected;
            Status = Control.Status;
            Line = Control.Line;
        }
    }
}
