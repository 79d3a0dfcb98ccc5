/*
 * Mirrors the OOTF settings held by one OotfControler as local properties, one instance per
 * HdrGammaFunction. Refresh copies the mode, system gamma, display peak and display black values
 * from Control through the setters, and each setter writes back to Control only when SetProperty
 * returns true. Each of the three numeric values remembers its last value that differs from its
 * initial one, and its Reset method toggles between the initial and remembered values.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    /// <summary>
    /// Ootf設定クラス。
    /// </summary>
    public class OotfForYGammaSettingModel : ModelBase<OotfControler>
    {
        /// <summary>
        /// 累乗関数値の適用モード値。
        /// </summary>
        private OotfMode _mode;

        /// <summary>
        /// 検出レベルの初期値
        /// </summary>
        private const int DisplayPeakInitValue = 1000;

        /// <summary>
        /// 検出位置の初期値
        /// </summary>
        private const int DisplayBlackInitValue = 0;

        /// <summary>
        /// 検出位置単位設定値
        /// </summary>
        private int _displayBlackUnityValue = DisplayBlackInitValue;

        /// <summary>
        /// 検出位置
        /// </summary>
        private int _displayBlack;

        /// <summary>
        /// システムガンマ単位設定値
        /// </summary>
        private int _systemGammaUnityValue = 12;

        /// <summary>
        /// システムガンマ設定値
        /// </summary>
        private int _systemGamma = 12;

        /// <summary>
        /// システムガンマ初期設定値
        /// </summary>
        private int _systemGammaInitial = 12;
        /// <summary>
        /// ディスプレイレベル単位設定値
        /// </summary>
        private int _displayPeakUnityValue = 1000;

        /// <summary>
        /// ディスプレイレベル
        /// </summary>
        private int _displayPeak = 1000;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="control"></param>
        /// <param name="hdrGamma"></param>
        public OotfForYGammaSettingModel(OotfControler control, HdrGammaFunction hdrGamma, ProcessorLines? index = null)
            : base(control, index)
        {
            // The gamma function is fixed at construction and held in a get-only property.
            GammaFunction = hdrGamma;
        }

        /// <summary>
        /// 状態更新。
        /// </summary>
        public override void Refresh()
        {
            Mode = Control.Mode;
            SystemGamma = Control.SystemGamma;
            DisplayPeak = Control.DisplayPeak;
            DisplayBlack = Control.DisplayBlack;
        }

        /// <summary>
        /// KinescopeGammaの味付け値をリセットします。
        /// </summary>
        public void SystemGammaReset()
        {
            // Resets against SystemGammaInitial (12) rather than a constant. At 12 it restores the
            // remembered gamma, and otherwise it returns to 12, for example 14 → 12 → 14.
            SystemGamma = (SystemGamma == SystemGammaInitial) ? _systemGammaUnityValue : SystemGammaInitial;
        }

        /// <summary>
        /// ディスプレイレベルをリセットします。
        /// </summary>
        public void DisplayPeakReset()
        {
            // Toggle with 1000 as the initial display peak. Before any other value is set, both
            // branches give 1000.
            DisplayPeak = (DisplayPeak == DisplayPeakInitValue) ? this._displayPeakUnityValue : DisplayPeakInitValue;
        }

        /// <summary>
        /// 検出位置をリセットします。
        /// </summary>
        public void DisplayBlackReset()
        {
            // Toggle with 0 as the initial display black, restoring the last non-zero value.
            DisplayBlack = (DisplayBlack == DisplayBlackInitValue) ? this._displayBlackUnityValue : DisplayBlackInitValue;
        }

        /// <summary>
        /// 累乗関数値の適用モード値。
        /// </summary>
        public OotfMode Mode
        {
            get { return _mode; }
            set
            {
                if (SetProperty(ref _mode, value))
                {
                    Control.Mode = value;
                }
            }
        }

        /// <summary>
        /// システムガンマ設定値。
        /// </summary>
        public int SystemGamma
        {
            get { return _systemGamma; }
            set
            {
                if (SetProperty(ref _systemGamma, value))
                {
                    // Compares with SystemGammaInitial, so 12 is never stored as the remembered
                    // gamma.
                    if (value != this.SystemGammaInitial)
                    {
                        _systemGammaUnityValue = value;
                    }
                    Control.SystemGamma = value;
                }
            }
        }

        /// <summary>
        /// システムガンマ初期設定値
        /// </summary>
        public int SystemGammaInitial
        {
            get { return _systemGammaInitial; }
            // SystemGammaInitial changes only through this private setter. SystemGamma and
            // SystemGammaReset both compare against its current value.
            private set { SetProperty(ref _systemGammaInitial, value); }
        }

        /// <summary>
        /// ディスプレイレベル設定値。
        /// </summary>
        public int DisplayPeak
        {
            get { return _displayPeak; }
            set
            {
                if (SetProperty(ref _displayPeak, value))
                {
                    // Only peaks other than 1000 are remembered for DisplayPeakReset.
                    if (value != DisplayPeakInitValue)
                    {
                        _displayPeakUnityValue = value;
                    }
                    Control.DisplayPeak = value;
                }
            }
        }

        /// <summary>
        /// 検出位置設定値。
        /// </summary>
        public int DisplayBlack
        {
            get { return _displayBlack; }
            set
            {
                if (SetProperty(ref _displayBlack, value))
                {
                    // Only non-zero display black values are remembered.
                    if (value != DisplayBlackInitValue)
                    {
                        _displayBlackUnityValue = value;
                    }
                    Control.DisplayBlack = value;
                }
            }
        }

        private HdrGammaFunction GammaFunction { get; }
    }
}
