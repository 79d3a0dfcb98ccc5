/*
 * Exposes the test-signal choice of one color processor as a property. Refresh copies the
 * control's TestSig into Signal, and setting Signal writes back to TestSig when SetProperty
 * returns true.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.TestSignal
{
    /// <summary> テストシグナル設定モデル </summary>
    public class TestSignalSettingModel : ModelBase<ColorProcess>
    {
        #region メンバー

        /// <summary> テストシグナル </summary>
        private Enums.Video.TestSignal _signal;

        #endregion メンバー

        #region コンストラクタ

        /// <summary> コンストラクタ </summary>
        /// <param name="control">カラープロセス</param>
        /// <param name="index">プロセッサライン</param>
        public TestSignalSettingModel(ColorProcess control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary> 更新 </summary>
        public override void Refresh() => this.Signal = this.Control.TestSig;

        #endregion 公開メソッド

        #region プロパティ

        /// <summary> テストシグナル </summary>
        public Enums.Video.TestSignal Signal
        {
            // Returns the cached value, which is the enum default before the first Refresh.
            get => this._signal;
            set
            {
                // The control write sits inside this guard, so TestSig changes only when
                // SetProperty returns true.
                if (this.SetProperty(ref this._signal, value))
                {
                    this.Control.TestSig = value;
                }
            }
        }

        #endregion プロパティ
    }
}
