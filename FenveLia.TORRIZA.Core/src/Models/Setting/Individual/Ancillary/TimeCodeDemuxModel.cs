/*
 * Holds the time code side of the horizontal demux as two generator models, keyed by time code
 * type, and refreshes them together.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// タイムコード分離部のモデル
    /// </summary>
    public class TimeCodeDemuxModel : ModelBase<AncillaryHorizontalDemux>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="index">プロセッサパス番号</param>
        public TimeCodeDemuxModel(AncillaryHorizontalDemux control, ProcessorLines? index = default)
            : base(control, index)
        {
            // Type1 wraps the LTC component with id 0 and Type2 the VITC component with id 1; the
            // path index is passed down so both children target the same path.
            TcgIndividual = new Dictionary<TimeCodeType, TimeCodeGeneratorIndividualModel>()
            {
                [TimeCodeType.Type1] = new TimeCodeGeneratorIndividualModel(control.Ltc, 0, index),
                [TimeCodeType.Type2] = new TimeCodeGeneratorIndividualModel(control.Vitc, 1, index),
            };
        }

        /// <summary>
        /// 個別入出力部
        /// </summary>
        public Dictionary<TimeCodeType, TimeCodeGeneratorIndividualModel> TcgIndividual { get; }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // Each generator reloads its own values from its own component.
            TcgIndividual.ForEach(item => item.Value.Refresh());
        }
    }
}
