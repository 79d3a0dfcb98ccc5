/*
 * Holds the CEA-708 caption settings: an enable flag and one embedded line each for 1080i, 720p,
 * 3G level A and 3G level B. The setters only store values and raise change notifications. Refresh
 * is empty, so nothing here reads from or writes to the control. The 1080i, 720p and 3G level A
 * lines start at 9. The 3G level B line has no initializer and starts at 0.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// クローズドキャプション設定のCEA708
    /// </summary>
    public class ClosedCaptionCea708Model : ModelBase<Processor.Torriza.AncillaryVerticalMux>
    {
        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        private bool _enable;

        /// <summary>
        /// 1080I埋め込みライン
        /// </summary>
        private int _embeddedLine1080I = 9;

        /// <summary>
        /// 720P埋め込みライン
        /// </summary>
        private int _embeddedLine720P = 9;

        /// <summary>
        /// 3GA埋め込みライン
        /// </summary>
        private int _embeddedLine3Ga = 9;

        /// <summary>
        /// 3GB埋め込みライン
        /// </summary>
        private int _embeddedLine3Gb;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public ClosedCaptionCea708Model(Processor.Torriza.AncillaryVerticalMux control, ProcessorLines? index = null) : base(control, index)
        {
        }

        #endregion
        #region Public Method
        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // Returns at once. A caller that refreshes this model after changing the control sees
            // no change in these values.
            return;
        }

        #endregion
        #region Properties
        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        public bool Enable
        {
            get => _enable;
            // The flag is independent of the line properties. Lines can be changed while it is
            // false.
            set => SetProperty(ref _enable, value);
        }

        /// <summary>
        /// 1080I埋め込みライン
        /// </summary>
        public int EmbeddedLine1080I
        {
            get => _embeddedLine1080I;
            // The embedded lines are plain ints without range checks. Any value is stored and
            // reported unchanged.
            set => SetProperty(ref _embeddedLine1080I, value);
        }

        /// <summary>
        /// 72p埋め込みライン
        /// </summary>
        public int EmbeddedLine720P
        {
            get => _embeddedLine720P;
            set => SetProperty(ref _embeddedLine720P, value);
        }

        /// <summary>
        /// 3GA埋め込みライン
        /// </summary>
        public int EmbeddedLine3Ga
        {
            get => _embeddedLine3Ga;
            set => SetProperty(ref _embeddedLine3Ga, value);
        }

        /// <summary>
        /// 3GB埋め込みライン
        /// </summary>
        public int EmbeddedLine3Gb
        {
            // Starts at 0 because its field has no initializer, while the other three lines start
            // at 9.
            get => _embeddedLine3Gb;
            set => SetProperty(ref _embeddedLine3Gb, value);
        }
        #endregion
    }
}
