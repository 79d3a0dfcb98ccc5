/*
 * Creates one channel model per entry of the Dante status list, with ChannelId equal to the list
 * index, and refreshes them in index order.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// Every Dante input channel, in channel order.
    /// </summary>
    public class InputDanteGroupStatusModel : ModelBase<IReadOnlyList<AudioInputStatusDante>>
    {
        public List<InputDanteChannelStatusModel> Group { get; } = new List<InputDanteChannelStatusModel>();

        public InputDanteGroupStatusModel(IReadOnlyList<AudioInputStatusDante> control, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            // The count is read from control.Count once, so an empty list gives an empty Group,
            // and entries added to the list later get no model.
            Group.AddRange(Enumerable.Range(0, control.Count)
                .Select(ch => new InputDanteChannelStatusModel(control[ch], ch, dbgMsg)));
        }

        public override void Refresh()
        {
            Group.ForEach(item => item.Refresh());
        }
    }
}
