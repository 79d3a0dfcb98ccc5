/*
 * Wraps the horizontal-demux control. Its only content is a time-code demux model built on the
 * same control and index, and Refresh simply forwards to it.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// アンシラリ個別設定 AncillaryHorizontalDemuxのモデルクラス
    /// </summary>
    public class HorizontalDemuxModel : ModelBase<Processor.Torriza.AncillaryHorizontalDemux>
    {
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public HorizontalDemuxModel(Processor.Torriza.AncillaryHorizontalDemux control,ProcessorLines? index = null) : base(control,index)
        {
            // Created once. TimeCode is get-only, so bindings keep pointing at this same instance.
            TimeCode = new TimeCodeDemuxModel(control,index);
        }

        #endregion

        #region Public Method
        public override void Refresh()
        {
            // This model reads nothing itself. All refreshing happens inside the time-code model.
            TimeCode.Refresh();
        }

        #endregion

        #region Properties

        /// <summary>
        /// タイムコードに関するプロパティ
        /// </summary>
        public TimeCodeDemuxModel TimeCode { get; }
        #endregion
    }
}
