/*
 * Wraps four consecutive AES output channel status entries from a shared list as one group,
 * building a channel model for each and refreshing them together.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    public class OutputAesGroupStatusModel : ModelBase<IReadOnlyList<AudioOutputStatusAes>>
    {
        public List<OutputAesChannelStatusModel> Group { get; } = new List<OutputAesChannelStatusModel>();

        public OutputAesGroupStatusModel(IReadOnlyList<AudioOutputStatusAes> control, int groupNum, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            // Groups are blocks of four, so group 2 reads entries 8 to 11, and control must hold
            // at least groupNum * 4 + 4 entries.
            int baseIndex = groupNum * 4;
            Group.AddRange(Enumerable.Range(0, 4)
                .Select(ch => new OutputAesChannelStatusModel(control[baseIndex + ch], baseIndex + ch, dbgMsg)));
        }

        public override void Refresh()
        {
            Group.ForEach(item => item.Refresh());
        }
    }
}
