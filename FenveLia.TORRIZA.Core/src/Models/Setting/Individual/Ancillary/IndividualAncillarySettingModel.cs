/*
 * Root of the ancillary settings. It splits one Ancillary control into its sub-controls and builds
 * a model for each area, all with the same index. Refresh fans out to the five children in a fixed
 * order.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// アンシラリ個別設定のモデルクラス
    /// </summary>
    public class IndividualAncillarySettingModel : ModelBase<Processor.Torriza.Ancillary>
    {
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public IndividualAncillarySettingModel(Processor.Torriza.Ancillary control, ProcessorLines? index = null) : base(control,index)
        {
            // HorizontalDemux, HorizontalMux and VerticalMux each receive the matching sub-control
            // taken from the Ancillary control.
            HorizontalDemux = new HorizontalDemuxModel(control.HorizontalDemux, index);
            // VerticalDemux receives the whole Ancillary control rather than a sub-control, unlike
            // its siblings.
            VerticalDemux = new VerticalDemuxModel(control, index);
            HorizontalMux = new HorizontalMuxModel(control.HorizontalMux, index);
            VerticalMux = new VerticalMuxModel(control.VerticalMux, index);
            // The SD model receives the LineMasks list and builds one item model per element in
            // it.
            SdAncillary = new SdAncillaryModel(control.LineMasks, index);
        }

        #endregion

        #region Public Method

        public override void Refresh()
        {
            // The order is horizontal demux, vertical demux, horizontal mux, vertical mux and then
            // SD.
            HorizontalDemux.Refresh();
            VerticalDemux.Refresh();
            HorizontalMux.Refresh();
            VerticalMux.Refresh();
            SdAncillary.Refresh();
        }

        #endregion

        #region Proerties
        /// <summary>
        /// 水平軸の分離設定
        /// </summary>
        public HorizontalDemuxModel HorizontalDemux { get; }

        /// <summary>
        /// 垂直軸の分離設定
        /// </summary>
        public VerticalDemuxModel VerticalDemux { get; }

        /// <summary>
        /// 水平軸の多重化設定
        /// </summary>
        public HorizontalMuxModel HorizontalMux { get; }

        /// <summary>
        /// 垂直軸の多重化設定
        /// </summary>
        public VerticalMuxModel VerticalMux { get; }

        /// <summary>
        /// SD ANCのモデルクラス
        /// </summary>
        public SdAncillaryModel SdAncillary { get; }
        #endregion
    }
}
