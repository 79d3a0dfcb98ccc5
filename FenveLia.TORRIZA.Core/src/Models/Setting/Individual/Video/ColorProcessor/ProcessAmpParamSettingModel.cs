/*
 * Holds one set of process amplifier levels (video, Y, chroma, black and hue, plus a keep-white
 * flag) for a ProcessAmplifier control object that may be null. Refresh and every setter check
 * Control for null, so with no control the model keeps its values locally and nothing is sent.
 * Refresh pulls each value through the setters, and a changed value is written back to Control
 * only when one exists. Each numeric level remembers its last value that differs from its initial
 * constant, and its Reset method toggles between the two.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    /// <summary>
    /// ProcessAmpのパラメータ保持設定クラス。
    /// </summary>
    public class ProcessAmpParamSettingModel : ModelBase<ProcessAmplifier>
    {
        /// <summary>
        /// 映像レベルの初期値
        /// </summary>
        private const int VideoLevelInitValue = 1000;

        /// <summary>
        /// Yレベルの初期値
        /// </summary>
        private const int YLevelInitValue = 1000;

        /// <summary>
        /// クロマレベルの初期値
        /// </summary>
        private const int ChromaLevelInitValue = 1000;

        /// <summary>
        /// ブラックレベルの初期値
        /// </summary>
        private const int BlackLevelInitValue = 0;

        /// <summary>
        /// ブラックレベル単位設定値
        /// </summary>
        private int _blackLevelUnityValue = BlackLevelInitValue;

        /// <summary>
        /// ブラックレベル
        /// </summary>
        private int _blackLevel;

        /// <summary>
        /// 色相の初期値
        /// </summary>
        private const int HueInitValue = 0;

        /// <summary>
        /// 色相単位設定値
        /// </summary>
        private int _hueUnityValue = HueInitValue;

        /// <summary>
        /// 色相
        /// </summary>
        private int _hue;

        /// <summary>
        /// ホワイトキープフラグ。
        /// </summary>
        private bool _keepWhite;

        /// <summary>
        /// 映像レベルレベル単位設定値
        /// </summary>
        private int _videoLevelUnityValue = VideoLevelInitValue;

        /// <summary>
        /// 映像レベル初期値
        /// </summary>
        private int _videoLevel = VideoLevelInitValue;

        /// <summary>
        /// Yレベル単位設定値
        /// </summary>
        private int _yLevelUnityValue = YLevelInitValue;

        /// <summary>
        /// Yレベル初期値
        /// </summary>
        private int _yLevel = YLevelInitValue;

        /// <summary>
        /// クロマレベル単位設定値
        /// </summary>
        private int _chromaLevelUnityValue = ChromaLevelInitValue;

        /// <summary>
        /// クロマレベル初期値
        /// </summary>
        private int _chromaLevel = ChromaLevelInitValue;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="control"></param>
        /// <param name="order"></param>
        /// <param name="index"></param>
        public ProcessAmpParamSettingModel(ProcessAmplifier control, ProcessAmpOrders order, ProcessorLines? index = null)
            : base(control, index)
        {
            // Records whether this is the pre or post stage. It is held in a private get-only
            // property.
            Order = order;
        }

        /// <summary>
        /// 状態更新。
        /// </summary>
        public override void Refresh()
        {
            // With a null Control, Refresh does nothing and the local values stay as they are.
            if (Control != null)
            {
                VideoLevel = Control.VideoLevel;
                YLevel = Control.YLevel;
                ChromaLevel = Control.ChromaLevel;
                BlackLevel = Control.BlackLevel;
                Hue = Control.Hue;
                KeepWhite = Control.KeepWhite;
            }
        }

        /// <summary>
        /// 順序。
        /// </summary>
        private ProcessAmpOrders Order { get; }

        /// <summary>
        /// 映像レベル。
        /// </summary>
        public int VideoLevel
        {
            get { return _videoLevel; }
            set
            {
                if (SetProperty(ref _videoLevel, value))
                {
                    // Values other than 1000 become the remembered video level, and 1000 itself
                    // never replaces it.
                    if (value != VideoLevelInitValue)
                    {
                        _videoLevelUnityValue = value;
                    }
                    // The remembered value and the local copy are updated even when there is no
                    // Control to write to.
                    if (Control != null)
                    {
                        Control.VideoLevel = value;
                    }
                }
            }
        }

        /// <summary>
        /// Yレベル。
        /// </summary>
        public int YLevel
        {
            get { return _yLevel; }
            set
            {
                if (SetProperty(ref _yLevel, value))
                {
                    // Same rule for the Y level, whose initial value is 1000.
                    if (value != YLevelInitValue)
                    {
                        _yLevelUnityValue = value;
                    }
                    if (Control != null)
                    {
                        Control.YLevel = value;
                    }
                }
            }
        }

        /// <summary>
        /// クロマレベル。
        /// </summary>
        public int ChromaLevel
        {
            get { return _chromaLevel; }
            set
            {
                if (SetProperty(ref _chromaLevel, value))
                {
                    // Same rule for the chroma level, whose initial value is 1000.
                    if (value != ChromaLevelInitValue)
                    {
                        _chromaLevelUnityValue = value;
                    }
                    if (Control != null)
                    {
                        Control.ChromaLevel = value;
                    }
                }
            }
        }

        /// <summary>
        /// ブラックレベル。
        /// </summary>
        public int BlackLevel
        {
            get { return _blackLevel; }
            set
            {
                if (SetProperty(ref _blackLevel, value))
                {
                    // The initial black level is 0, so only non-zero levels are remembered.
                    if (value != BlackLevelInitValue)
                    {
                        _blackLevelUnityValue = value;
                    }
                    if (Control != null)
                    {
                        Control.BlackLevel = value;
                    }
                }
            }
        }

        /// <summary>
        /// 色相。
        /// </summary>
        public int Hue
        {
            get { return _hue; }
            set
            {
                if (SetProperty(ref _hue, value))
                {
                    // The initial hue is 0, so only non-zero hues are remembered.
                    if (value != HueInitValue)
                    {
                        _hueUnityValue = value;
                    }
                    if (Control != null)
                    {
                        Control.Hue = value;
                    }
                }
            }
        }

        /// <summary>
        /// ホワイトキープフラグ。
        /// </summary>
        public bool KeepWhite
        {
            get { return _keepWhite; }
            set
            {
                // The change test and the null check share one condition. The flag has no
                // remembered value and no Reset method.
                if (SetProperty(ref _keepWhite, value) && Control != null)
                {
                    Control.KeepWhite = value;
                }
            }
        }

        /// <summary>
        /// 映像レベルをリセットします。
        /// </summary>
        public void VideoLevelReset()
        {
            // Toggle reset, for example VideoLevel 800 → 1000 → 800. If nothing has been
            // remembered, it stays at 1000. The setter handles the case of a null Control.
            VideoLevel = (VideoLevel == VideoLevelInitValue) ? _videoLevelUnityValue : VideoLevelInitValue;
        }

        /// <summary>
        /// Yレベルをリセットします。
        /// </summary>
        public void YLevelReset()
        {
            // Toggle with 1000 as the initial Y level.
            YLevel = (YLevel == YLevelInitValue) ? _yLevelUnityValue : YLevelInitValue;
        }

        /// <summary>
        /// クロマレベルをリセットします。
        /// </summary>
        public void ChromaLevelReset()
        {
            // Toggle with 1000 as the initial chroma level.
            ChromaLevel = (ChromaLevel == ChromaLevelInitValue) ? _chromaLevelUnityValue : ChromaLevelInitValue;
        }

        /// <summary>
        /// ブラックレベルをリセットします。
        /// </summary>
        public void BlackLevelReset()
        {
            // Toggle with 0 as the initial black level.
            BlackLevel = (BlackLevel == BlackLevelInitValue) ? _blackLevelUnityValue : BlackLevelInitValue;
        }

        /// <summary>
        /// 色相をリセットします。
        /// </summary>
        public void HueReset()
        {
            // Toggle with 0 as the initial hue.
            Hue = (Hue == HueInitValue) ? _hueUnityValue : HueInitValue;
        }
    }
}
