/*
 * Wraps the first four analog output channel status entries as one group of channel models that
 * refresh together.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    public class OutputAnalogGroupStatusModel : ModelBase<IReadOnlyList<AudioOutputStatusAnalog>>
    {
        public List<OutputAnalogChannelStatusModel> Group { get; } = new List<OutputAnalogChannelStatusModel>();

        public OutputAnalogGroupStatusModel(IReadOnlyList<AudioOutputStatusAnalog> control, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            // There is no group offset here: entries 0 to 3 are always used, and each channel
            // model gets its list position as its channel number.
            Group.AddRange(Enumerable.Range(0, 4)
                .Select(ch => new OutputAnalogChannelStatusModel(control[ch], ch, dbgMsg)));
        }

        public override void Refresh()
        {
            Group.ForEach(item => item.Refresh());
        }
    }
}
