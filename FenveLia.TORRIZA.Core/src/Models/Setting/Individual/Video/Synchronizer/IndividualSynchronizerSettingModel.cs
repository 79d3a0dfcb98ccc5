/*
 * Groups the two models that drive one synchronizer: SynchronizerSettingModel for mode and phase,
 * and VideoSystemSettingModel for the freeze settings. Both receive the same control and index, so
 * they read and write one shared device object, and Refresh updates them one after the other.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Synchronizer
{
    /// <summary> 個別シンクロナイザー設定モデル </summary>
    public class IndividualSynchronizerSettingModel : ModelBase<Processor.Torriza.Synchronizer>
    {
        #region コンストラクタ

        /// <summary> コンストラクタ </summary>
        /// <param name="control">シンクロナイザー</param>
        /// <param name="index">プロセッサライン</param>
        public IndividualSynchronizerSettingModel(Processor.Torriza.Synchronizer control, ProcessorLines? index = null)
            : base(control, index)
        {
            this.Synchronizer = new SynchronizerSettingModel(control, index);
            this.VideoSystem = new VideoSystemSettingModel(control, index);
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary> 更新 </summary>
        public override void Refresh()
        {
            // 各更新
            this.Synchronizer.Refresh();
            // Freeze settings refresh after mode and phase; the two children read different
            // control properties.
            this.VideoSystem.Refresh();
        }

        #endregion 公開メソッド

        #region プロパティ

        /// <summary> シンクロナイザーモデル </summary>
        public SynchronizerSettingModel Synchronizer { get; }

        /// <summary> ビデオシステムモデル </summary>
        public VideoSystemSettingModel VideoSystem { get; }

        #endregion プロパティ
    }
}
