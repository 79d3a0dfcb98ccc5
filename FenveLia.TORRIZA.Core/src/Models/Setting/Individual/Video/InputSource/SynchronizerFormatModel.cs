/*
 * Mirrors the input format settings of one synchronizer: detection mode, standard, horizontal
 * size, frame rate, mapping structure and division. Refresh reads each value from the control and
 * assigns it through the matching property. Each setter stores the value and, only when
 * SetProperty returns true, writes it back to the same control property. Before the first Refresh,
 * the getters return the field initial values: HFrame720 for Standard, 59.94 Hz for FrameRate, and
 * the enum default for the others.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.InputSource
{
    /// <summary> シンクロナイザーのフォーマットモデル </summary>
    public class SynchronizerFormatModel : ModelBase<Processor.Torriza.Synchronizer>
    {
        #region メンバー

        /// <summary> 検出モード </summary>
        private VideoOperateModes _detectionMode;

        /// <summary> 規格フォーマット </summary>
        private FormatStandard _standard = FormatStandard.HFrame720;

        /// <summary> 水平サイズ </summary>
        private FormatHorizontalSize _horizontalSize;

        /// <summary> フレームレート（初期値：59.94） </summary>
        private FormatFrameRate _frameRate = FormatFrameRate.Hz59_94;

        /// <summary> マッピングストラクチャー </summary>
        private FormatMappingStructure _mappingStructure;

        /// <summary> 分割 </summary>
        private FormatDivision _division;

        #endregion メンバー

        #region コンストラクタ

        /// <summary> コンストラクタ </summary>
        /// <param name="control">シンクロナイザー</param>
        /// <param name="index">プロセッサライン</param>
        public SynchronizerFormatModel(Processor.Torriza.Synchronizer control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary> 更新 </summary>
        public override void Refresh()
        {
            // フォーマット検出処理モード
            this.DetectionMode = this.Control.FormatDetectMode;
            // 規格フォーマット
            this.Standard = this.Control.Standard;
            // 水平サイズ
            this.HorizontalSize = this.Control.HorizontalSize;
            // フレームレート
            this.FrameRate = this.Control.FrameRate;
            // マッピングストラクチャー
            this.MappingStructure = this.Control.MappingStructure;
            // 分割
            this.Division = this.Control.Division;
        }

        #endregion 公開メソッド

        #region プロパティ

        /// <summary> 検出モード </summary>
        public VideoOperateModes DetectionMode
        {
            // Returns the cached field rather than Control.FormatDetectMode, so it reflects the
            // last value set here or pulled in by Refresh.
            get => this._detectionMode;
            set
            {
                // The control write sits inside this guard, so FormatDetectMode on the control
                // changes only when SetProperty returns true.
                if (this.SetProperty(ref this._detectionMode, value))
                {
                    this.Control.FormatDetectMode = value;
                }
            }
        }

        /// <summary> 規格フォーマット </summary>
        public FormatStandard Standard
        {
            // Starts as HFrame720 from the field initializer, not from the control.
            get => this._standard;
            set
            {
                if (this.SetProperty(ref this._standard, value))
                {
                    this.Control.Standard = value;
                }
            }
        }

        /// <summary> 水平サイズ </summary>
        public FormatHorizontalSize HorizontalSize
        {
            // Unlike Standard and FrameRate, this field has no initializer, so it reads as the
            // enum default until Refresh or a caller sets it.
            get => this._horizontalSize;
            set
            {
                if (this.SetProperty(ref this._horizontalSize, value))
                {
                    this.Control.HorizontalSize = value;
                }
            }
        }

        /// <summary> フレームレート </summary>
        public FormatFrameRate FrameRate
        {
            get => this._frameRate;
            set
            {
                // This is the same guard as the other setters, written without braces; the control
                // write stays conditional on SetProperty.
                if (this.SetProperty(ref this._frameRate, value))
                    this.Control.FrameRate = value;
            }
        }

        /// <summary> マッピングストラクチャー </summary>
        public FormatMappingStructure MappingStructure
        {
            get => this._mappingStructure;
            set
            {
                if (this.SetProperty(ref this._mappingStructure, value))
                    this.Control.MappingStructure = value;
            }
        }

        /// <summary> 分割 </summary>
        public FormatDivision Division
        {
            get => this._division;
            set
            {
                // Division is the last value Refresh assigns, after MappingStructure.
                if (this.SetProperty(ref this._division, value))
                    this.Control.Division = value;
            }
        }

        #endregion プロパティ
    }
}
