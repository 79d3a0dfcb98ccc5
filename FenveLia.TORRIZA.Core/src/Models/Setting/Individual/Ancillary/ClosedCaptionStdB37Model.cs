/*
 * Holds the STD-B37 caption settings: an enable flag and an embedded line for each of SD, 1080i,
 * 720p, 3G level A and 3G level B. Every field has no initializer, so the flag starts false and
 * every line starts at 0. The setters only store values and notify. Refresh is empty, so the
 * values never move to or from the control through this class.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// クローズドキャプション設定のSTD-B37
    /// </summary>
    public class ClosedCaptionStdB37Model : ModelBase<Processor.Torriza.AncillaryVerticalMux>
    {
        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        private bool _enable;

        /// <summary>
        /// SD埋め込みライン
        /// </summary>
        private int _embeddedLineSd;

        /// <summary>
        /// 1080I埋め込みライン
        /// </summary>
        private int _embeddedLine1080I;

        /// <summary>
        /// 720P埋め込みライン
        /// </summary>
        private int _embeddedLine720P;

        /// <summary>
        /// 3GA埋め込みライン
        /// </summary>
        private int _embeddedLine3Ga;

        /// <summary>
        /// 3GB埋め込みライン
        /// </summary>
        private int _embeddedLine3Gb;

        #region Constructor
        /// <summary>
        /// Passes the control and index to the base class and sets nothing itself, which leaves
        /// every field at its default.
        /// </summary>
        public ClosedCaptionStdB37Model(Processor.Torriza.AncillaryVerticalMux control, ProcessorLines? index = null) : base(control, index)
        {
        }

        #endregion
        #region Public Method
        public override void Refresh()
        {
            // Reads nothing from the control, so the stored values survive a refresh unchanged.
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
            // Independent of the line values. Nothing is cleared or checked when it is turned off.
            set => SetProperty(ref _enable, value);
        }

        /// <summary>
        /// SD埋め込みライン
        /// </summary>
        public int EmbeddedLineSd
        {
            get => _embeddedLineSd;
            // Starts at 0 and has no range check. Any int, including a negative one, is stored.
            set => SetProperty(ref _embeddedLineSd, value);
        }

        /// <summary>
        /// 1080I埋め込みライン
        /// </summary>
        public int EmbeddedLine1080I
        {
            get => _embeddedLine1080I;
            set => SetProperty(ref _embeddedLine1080I, value);
        }

        /// <summary>
        /// 72p埋め込みライン
        /// </summary>
        public int EmbeddedLine720P
        {
            get => _embeddedLine720P;
            // Same behavior as the other lines: stored as given and reported with a change
            // notification only when it differs.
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
            get => _embeddedLine3Gb;
            set => SetProperty(ref _embeddedLine3Gb, value);
        }
        #endregion
    }
}
