/*
 * Holds one status model for each of the first 32 Dante output channels in the status list, built
 * once in the constructor and refreshed together.
 */
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// DanteCL、DanteCRのステータスを保持するクラス
    /// </summary>
    public class OutputDanteGroupStatusModel : Base.ModelBase<IReadOnlyList<AudioOutputStatusDante>>
    {
        public List<OutputDanteChannelStatusModel> Group { get; } = new List<OutputDanteChannelStatusModel>();

        /// <summary>
        /// control must hold at least 32 entries; entry ch becomes channel ch, and dbgMsg is passed
        /// to every channel unchanged.
        /// </summary>
        public OutputDanteGroupStatusModel(IReadOnlyList<AudioOutputStatusDante> control, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            //------------------------------------------------------------------------------
            // 各チャンネルの詳細ステータスをグループに追加
            //------------------------------------------------------------------------------
            Group.AddRange(Enumerable.Range(0, 32)
                .Select(ch => new OutputDanteChannelStatusModel(control[ch], ch, dbgMsg)));
        }

        public override void Refresh()
        {
            // Refreshes the channels in list order, 0 to 31.
            Group.ForEach(item => item.Refresh());
        }
    }
}
