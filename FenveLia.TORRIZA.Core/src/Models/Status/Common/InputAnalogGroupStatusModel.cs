/*
 * Wraps the first four entries of an analog status list as channel models with ChannelIds 0 to 3,
 * and refreshes all four together.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// The four analog input channels of an option slot.
    /// </summary>
    public class InputAnalogGroupStatusModel : ModelBase<IReadOnlyList<AudioInputStatusAnalog>>
    {
        public List<InputAnalogChannelStatusModel> Group { get; } = new List<InputAnalogChannelStatusModel>();

        public InputAnalogGroupStatusModel(IReadOnlyList<AudioInputStatusAnalog> control, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            // The count is fixed at four instead of control.Count. Entries past index 3 get no
            // model, and a list with fewer than four entries cannot be indexed here.
            Group.AddRange(Enumerable.Range(0, 4)
                .Select(ch => new InputAnalogChannelStatusModel(control[ch], ch, dbgMsg)));
        }

        public override void Refresh()
        {
            Group.ForEach(item => item.Refresh());
        }
    }
}
