/*
 * Keeps the freeze on/off flag and the freeze mode of one synchronizer in step with the control.
 * Refresh copies FreezeEn and FreezeMode into the properties, and each setter writes back to the
 * control only when SetProperty returns true.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Synchronizer
{
    /// <summary> ビデオシステム設定モデル </summary>
    public class VideoSystemSettingModel : ModelBase<Processor.Torriza.Synchronizer>
    {
        #region メンバー

        /// <summary> 凍結 </summary>
        private bool _freeze;

        /// <summary> 凍結モード </summary>
        private FreezeMode _freezeMode;

        #endregion メンバー

        #region コンストラクタ

        /// <summary> コンストラクタ </summary>
        /// <param name="control">シンクロナイザー</param>
        /// <param name="index">プロセッサライン</param>
        public VideoSystemSettingModel(Processor.Torriza.Synchronizer control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary> 更新 </summary>
        public override void Refresh()
        {
            // 凍結状態
            this.Freeze = this.Control.FreezeEn;
            // 静止画モード
            this.FreezeMode = this.Control.FreezeMode;
        }

        #endregion 公開メソッド

        #region プロパティ

        /// <summary> 凍結状態 </summary>
        public bool Freeze
        {
            // Returns the cached flag, which is false until the first Refresh or assignment.
            get => this._freeze;

            set
            {
                if (this.SetProperty(ref this._freeze, value))
                {
                    // FreezeEn on the control follows this flag only when SetProperty returns
                    // true.
                    this.Control.FreezeEn = value;
                }
            }
        }

        /// <summary> 静止画モード </summary>
        public FreezeMode FreezeMode
        {
            // Holds the enum default until Refresh or a caller sets it.
            get => this._freezeMode;

            set
            {
                // Freeze and FreezeMode are set independently; changing the mode never touches
                // FreezeEn.
                if (this.SetProperty(ref this._freezeMode, value))
                {
                    this.Control.FreezeMode = value;
                }
            }
        }

        #endregion プロパティ
    }
}
