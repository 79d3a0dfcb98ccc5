/*
 * Holds the CEA-608 caption settings: an enable flag, an NTSC 525-only flag and an embedded line
 * that starts at 12. Unlike the models that write through, these setters only raise change
 * notifications, and Refresh reads nothing. The values stay in this instance and are never read
 * from or written to the control by this class.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// クローズドキャプション設定のCEA608
    /// </summary>
    public class ClosedCaptionCea608Model : ModelBase<Processor.Torriza.AncillaryVerticalMux>
    {
        /// <summary>
        /// NTSC 525ONLYフラグ
        /// </summary>
        private bool _ntscOnly;

        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        private bool _enable;

        /// <summary>
        /// 埋め込みライン
        /// </summary>
        private int _embeddedLine = 12;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public ClosedCaptionCea608Model(Processor.Torriza.AncillaryVerticalMux control, ProcessorLines? index = null) : base(control, index)
        {
        }

        #endregion
        #region Public Method
        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // Returns without touching the control, so the values set earlier are kept as they
            // are.
            return;
        }
        #endregion
        #region Properties
        /// <summary>
        /// NTSC 525ONLYフラグ
        /// </summary>
        public bool NtscOnly
        {
            get => _ntscOnly;
            // Stored independently of Enable. No combination of the two flags is checked.
            set => SetProperty(ref _ntscOnly, value);
        }

        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        public bool Enable
        {
            get => _enable;
            set => SetProperty(ref _enable, value);
        }

        /// <summary>
        /// 埋め込みライン
        /// </summary>
        public int EmbeddedLine
        {
            // A plain int with no range check. Any value, including zero or a negative one, is
            // stored as given.
            get => _embeddedLine;
            set => SetProperty(ref _embeddedLine, value);
        }
        #endregion
    }
}
