/*
 * Presents four HDMI audio output channel status entries as a group of channel models, picking the
 * block of four by group number and refreshing every member on Refresh.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    public class OutputHdmiGroupStatusModel : ModelBase<IReadOnlyList<AudioOutputStatusHdmi>>
    {
        public List<OutputHdmiChannelStatusModel> Group { get; } = new List<OutputHdmiChannelStatusModel>();

        public OutputHdmiGroupStatusModel(IReadOnlyList<AudioOutputStatusHdmi> control, int groupNum, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            int baseIndex = groupNum * 4;
            Group.AddRange(Enumerable.Range(0, 4)
                .Select(ch => new OutputHdmiChannelStatusModel(control[baseIndex + ch], baseIndex + ch, dbgMsg)));
        }

        public override void Refresh()
        {
            // Refresh only forwards to the channel models, since this class holds no status beyond
            // those four.
            Group.ForEach(item => item.Refresh());
        }
    }
}
