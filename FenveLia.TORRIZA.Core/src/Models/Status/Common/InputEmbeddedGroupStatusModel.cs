/*
 * Groups four embedded audio input channel status models chosen by group number, building them
 * once in the constructor from the shared status list and refreshing each one when the group
 * refreshes.
 */
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// エンベデッド音声入力グループのステータスを保持するクラス
    /// </summary>
    public class InputEmbeddedGroupStatusModel : Base.ModelBase<IReadOnlyList<AudioInputStatusEmbedded>>
    {
        public List<InputEmbeddedChannelStatusModel> Group { get; } = new List<InputEmbeddedChannelStatusModel>();

        public InputEmbeddedGroupStatusModel(IReadOnlyList<AudioInputStatusEmbedded> control, int groupNum, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            //------------------------------------------------------------------------------
            // 各チャンネルの詳細ステータスをグループに追加
            //------------------------------------------------------------------------------
            var baseIndex = groupNum * 4;
            // Channels are numbered by their position in control: groupNum 2 gives baseIndex 8, so
            // entries 8 to 11 become channels 8 to 11; control must hold at least baseIndex + 4
            // entries.
            Group.AddRange(Enumerable.Range(0, 4)
                .Select(ch => new InputEmbeddedChannelStatusModel(control[baseIndex + ch], baseIndex + ch, dbgMsg)));
        }

        public override void Refresh()
        {
            Group.ForEach(item => item.Refresh());
        }
    }
}
