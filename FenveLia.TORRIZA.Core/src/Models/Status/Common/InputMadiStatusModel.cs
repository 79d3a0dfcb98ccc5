/*
 * Combines the MADI input link status with one channel model per entry of InputChStatus. Each
 * ChannelId equals its list index, and the number of channels is fixed when the model is built.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// MADI input: the link status and every channel, in channel order.
    /// </summary>
    public class InputMadiStatusModel : ModelBase<AudioInputStatusMadi>
    {
        public List<InputMadiChannelStatusModel> Group { get; } = new List<InputMadiChannelStatusModel>();

        public InputMadiStatusModel(AudioInputStatusMadi control, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            // An empty InputChStatus gives an empty Group, but Refresh still updates the link
            // Status.
            Group.AddRange(Enumerable.Range(0, control.InputChStatus.Count)
                .Select(ch => new InputMadiChannelStatusModel(control.InputChStatus[ch], ch, dbgMsg)));
        }

        public override void Refresh()
        {
            // The link Status is updated first, then each channel in index order.
            Status = Control.InputStatus;
            Group.ForEach(item => item.Refresh());
        }

        private MadiInputStatus _status;
        public MadiInputStatus Status
        {
            get { return _status; }
            private set { SetProperty(ref _status, value); }
        }
    }
}
