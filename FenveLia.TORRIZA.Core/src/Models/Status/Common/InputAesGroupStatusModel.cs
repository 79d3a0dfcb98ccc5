/*
 * Turns one four-entry slice of a shared AES status list into channel models and refreshes them
 * together. Several groups can be built over the same list, and each one reads only its own slice.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// Groups four consecutive AES input channels; group N covers channels 4N through 4N+3.
    /// </summary>
    public class InputAesGroupStatusModel : ModelBase<IReadOnlyList<AudioInputStatusAes>>
    {
        public List<InputAesChannelStatusModel> Group { get; } = new List<InputAesChannelStatusModel>();

        public InputAesGroupStatusModel(IReadOnlyList<AudioInputStatusAes> control, int groupNum, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            // Worked case: groupNum 2 gives baseIndex 8, so the channels read indexes 8 to 11 and
            // get those numbers as ChannelId. The list must therefore hold at least baseIndex + 4
            // entries.
            int baseIndex = groupNum * 4;
            Group.AddRange(Enumerable.Range(0, 4)
                .Select(ch => new InputAesChannelStatusModel(control[baseIndex + ch], baseIndex + ch, dbgMsg)));
        }

        public override void Refresh()
        {
            Group.ForEach(item => item.Refresh());
        }
    }
}
