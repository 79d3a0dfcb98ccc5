/*
 * Wraps one GUI event-load block and its components as bindable models.
 * ColorProcessorEventLoadMode builds eight ColorProcessorEventLoadComponentModel instances from
 * Components[0] through Components[7], labels them CpEvent[1] through CpEvent[8], and passes its
 * own Index to each one. Its Refresh fans out to every component, and each component copies its
 * control's Number into its own Number property. Writes go the other way through the same
 * property, so the model field and the control's Number follow each other whichever side makes the
 * change.
 */
using System.Collections.Generic;
using System.Linq;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video
{
    /// <summary> カラープロセッサのイベントロード設定モデル 各コンポーネント </summary>
    public class ColorProcessorEventLoadComponentModel : ModelBase<GuiEventLoadComponent>
    {
        #region メンバー

        /// <summary> プロセッサ番号 </summary>
        private int _number;

        #endregion メンバー

        #region コンストラクタ

        /// <summary> コンストラクタ </summary>
        /// <param name="control">プロセッサ</param>
        /// <param name="dbgMsg">デバッグメッセージ</param>
        /// <param name="index">プロセッサライン</param>
        public ColorProcessorEventLoadComponentModel(GuiEventLoadComponent control, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            // デバッグメッセージの設定
            this.DbgMsg = dbgMsg;
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // Assigning through the setter rather than the field means Control.Number is written
            // back only when SetProperty returns true, here with the value just read from it.
            this.Number = this.Control.Number;
        }

        #endregion 公開メソッド

        #region プロパティ

        /// <summary> デバッグメッセージ </summary>
        private string DbgMsg { get; }

        /// <summary> プロセッサ番号 </summary>
        public int Number
        {
            get => this._number;
            // The control is touched only inside the SetProperty guard, so the field is updated
            // first and the control only follows on a true result.
            set
            {
                // プロセッサ番号プロパティ設定
                if (this.SetProperty(ref this._number, value))
                {
                    // プロセッサ番号の変更
                    this.Control.Number = value;
                }
            }
        }

        #endregion プロパティ
    }

    /// <summary> カラープロセッサのイベントロードモード設定モデル </summary>
    public class ColorProcessorEventLoadMode : ModelBase<GuiEventLoad>
    {
        #region コンストラクタ

        /// <summary> コンストラクタ </summary>
        /// <param name="control">プロセッサ</param>
        /// <param name="index">プロセッサライン</param>
        public ColorProcessorEventLoadMode(GuiEventLoad control, ProcessorLines? index = null)
            : base(control, index) =>
            // モデルの登録
            this.Loads.AddRange(Enumerable.Range(0, 8).Select(i => new ColorProcessorEventLoadComponentModel(control.Components[i], $"CpEvent[{i + 1}]", this.Index)));

        #endregion コンストラクタ

        #region プロパティ

        /// <summary> ロードモードのモデル </summary>
        public List<ColorProcessorEventLoadComponentModel> Loads { get; } = new List<ColorProcessorEventLoadComponentModel>();

        #endregion プロパティ

        #region 公開メソッド

        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // 各コンポーネント
            this.Loads.ForEach(item => item.Refresh());
        }

        #endregion 公開メソッド
    }
}
