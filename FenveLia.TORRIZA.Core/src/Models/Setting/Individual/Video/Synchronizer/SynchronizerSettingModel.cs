/*
 * Holds the mode and the horizontal and vertical phase of one synchronizer and mirrors each into
 * the control when the value changes. The phase setters also remember the last nonzero value,
 * which HReset and VReset use to toggle between zero and that value. Refresh assigns the control's
 * values through the same setters, so a nonzero phase read from the device also becomes the
 * remembered value.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Synchronizer
{
    /// <summary> シンクロナイザー設定モデル </summary>
    public class SynchronizerSettingModel : ModelBase<Processor.Torriza.Synchronizer>
    {
        #region メンバー

        /// <summary> モード </summary>
        private Enums.Video.SynchronizerMode _mode;

        /// <summary> 水平調整（初期値） </summary>
        private const int HorizontalInitValue = default;

        /// <summary> 水平調整（1単位の値） </summary>
        private int _horizontalUnityValue;

        /// <summary> 水平調整 </summary>
        private int _horizontal;

        /// <summary> 垂直調整（初期値） </summary>
        private const int VerticalInitValue = default;

        /// <summary> 垂直調整（1単位の値） </summary>
        private int _verticalUnityValue;

        /// <summary> 垂直調整 </summary>
        private int _vertical;

        #endregion メンバー

        #region コンストラクタ

        /// <summary> コンストラクタ </summary>
        /// <param name="control">シンクロナイザー</param>
        /// <param name="index">プロセッサライン</param>
        public SynchronizerSettingModel(Processor.Torriza.Synchronizer control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary> 更新 </summary>
        public override void Refresh()
        {
            // 設定を取得するためビデオプロセッサに設定情報を要求した結果、
            // 正常ならビデオプロセッサより設定情報の通知がある。
            // 本モデルはその情報を保持するもので、過去の情報であるため
            // 更に一時的な値であるプロパティは初期化して値を合わせておく。
            
            // モード
            this.Mode = this.Control.Mode;
            // 水平位相
            this.Horizontal = this.Control.HPhase;
            // 垂直位相
            this.Vertical = this.Control.VPhase;
        }

        #endregion 公開メソッド
        
        #region プロパティ

        /// <summary> モード </summary>
        public Enums.Video.SynchronizerMode Mode
        {
            get => this._mode;

            set
            {
                // The control's Mode is written only when SetProperty returns true.
                if (this.SetProperty(ref this._mode, value))
                {
                    this.Control.Mode = value;
                }
            }
        }

        /// <summary> 水平位相をインクリメント、デクリメントするための値 </summary>
        public int Horizontal
        {
            // This is a plain cached value; HReset reads it through this getter to decide which
            // way to toggle.
            get => this._horizontal;

            set
            {
                // プロパティを設定し、設定直前のプロパティを参照する
                if (this.SetProperty(ref this._horizontal, value))
                {
                    // 初期値以外で1単位の値を更新する
                    // 1単位は-2048～2048の間で設定できるので
                    // 初期値で設定してしまうと0にしか戻らないため
                    // 初期値以外のみ更新を行う
                    if (value != HorizontalInitValue)
                    {
                        // Example: setting 120 stores 120 here. HReset then sets 0, which leaves
                        // this field at 120, and a second HReset restores 120. If no nonzero value
                        // has ever been set, the field stays 0 and HReset from 0 assigns 0 again.
                        this._horizontalUnityValue = value;
                    }
                    // The control gets every value that passes the guard, including the zero
                    // written by a reset.
                    this.Control.HPhase = value;
                }
            }
        }

        /// <summary> 垂直位相をインクリメント、デクリメントするための値 </summary>
        public int Vertical
        {
            get => this._vertical;

            set
            {
                // プロパティを設定し、設定直前のプロパティを参照する
                if (this.SetProperty(ref this._vertical, value))
                {
                    // 初期値以外で1単位の値を更新する
                    // 1単位は-8192～8192の間で設定できるので
                    // 初期値で設定してしまうと0にしか戻らないため
                    // 初期値以外のみ更新を行う
                    if (value != VerticalInitValue)
                    {
                        // This works like the horizontal case: VReset toggles between 0 and the
                        // last nonzero value stored here, whether it came from a caller or from
                        // Refresh.
                        this._verticalUnityValue = value;
                    }
                    // VPhase is written after the remembered value is updated, so both reflect the
                    // same change.
                    this.Control.VPhase = value;
                }
            }
        }

        /// <summary>
        /// 水平のリセットを行う
        /// ※水平のリセットボタンが押下された際にのみコール
        /// </summary>
        public void HReset() => this.Horizontal = this.Horizontal == HorizontalInitValue ?
            this._horizontalUnityValue :
            HorizontalInitValue;

        /// <summary>
        /// 垂直のリセットを行う
        /// ※垂直のリセットボタンが押下された際にのみコール
        /// </summary>
        public void VReset() => this.Vertical = this.Vertical == VerticalInitValue ?
            this._verticalUnityValue :
            VerticalInitValue;

        #endregion プロパティ
    }
}
