/*
 * Combines the MADI output link status with one channel model per entry of OutputChStatus. Each
 * ChannelId equals its list index, and the channel count is fixed when the model is built.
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
    /// MADI output: the link status and every channel, in channel order.
    /// </summary>
    public class OutputMadiStatusModel : ModelBase<AudioOutputStatusMadi>
    {
        public List<OutputMadiChannelStatusModel> Group { get; } = new List<OutputMadiChannelStatusModel>();

        public OutputMadiStatusModel(AudioOutputStatusMadi control, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            // The count is read once from OutputChStatus.Count, so an empty list gives an empty
            // Group, and entries added later get no model.
            Group.AddRange(Enumerable.Range(0, control.OutputChStatus.Count)
                .Select(ch => new OutputMadiChannelStatusModel(control.OutputChStatus[ch], ch, dbgMsg)));
        }

        public override void Refresh()
        {
            // The link Status is copied first, then each channel refreshes in index order. With an
            // empty Group, only the link status changes.
            Status = Control.OutputStatus;
            Group.ForEach(item => item.Refresh());
        }

        private MadiOutputStatus _status;
        public MadiOutputStatus Status
        {
            get { return _status; }
            private set { SetProperty(ref _status, value); }
        }
    }
}
