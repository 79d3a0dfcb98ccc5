/*
 * Collects four embedded audio output channel status entries, chosen by group number, into channel
 * models and passes Refresh to each in list order.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    public class OutputEmbeddedGroupStatusModel : ModelBase<IReadOnlyList<AudioOutputStatusEmbedded>>
    {
        public List<OutputEmbeddedChannelStatusModel> Group { get; } = new List<OutputEmbeddedChannelStatusModel>();

        public OutputEmbeddedGroupStatusModel(IReadOnlyList<AudioOutputStatusEmbedded> control, int groupNum, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            int baseIndex = groupNum * 4;
            // AddRange runs the query at once, so all four channel models exist after
            // construction; with groupNum 1 they take entries and numbers 4 to 7.
            Group.AddRange(Enumerable.Range(0, 4)
                .Select(ch => new OutputEmbeddedChannelStatusModel(control[baseIndex + ch], baseIndex + ch, dbgMsg)));
        }

        public override void Refresh()
        {
            Group.ForEach(item => item.Refresh());
        }
    }
}
