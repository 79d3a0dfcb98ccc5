/*
 * Mirrors the YCbCr clip settings of a VideoClip control object: an enable flag plus white, black
 * and chroma clip levels. Refresh copies each value from Control through the setters, which write
 * back to Control only when SetProperty returns true. Each level starts at its initial constant
 * and remembers its last value that differs from it, and its Reset method toggles between the two.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    /// <summary>
    /// YCbCrクリップ設定クラス。
    /// </summary>
    public class YCbCrClipSettingModel : ModelBase<VideoClip>
    {
        /// <summary>
        /// 有効／無効。
        /// </summary>
        private bool _enable;

        /// <summary>
        /// ホワイトクリップの初期値
        /// </summary>
        private const int WhiteClipInitValue = 1090;

        /// <summary>
        /// ブラッククリップの初期値
        /// </summary>
        private const int BlackClipInitValue = -75;

        /// <summary>
        /// クロマクリップの初期値
        /// </summary>
        private const int ChromaClipInitValue = 1130;

        /// <summary>
        /// ホワイトクリップ単位設定値
        /// </summary>
        private int _whiteClipUnityValue = WhiteClipInitValue;

        /// <summary>
        /// ホワイトクリップ
        /// </summary>
        private int _whiteClip = WhiteClipInitValue;

        /// <summary>
        /// ブラッククリップ単位設定値
        /// </summary>
        private int _blackClipUnityValue = BlackClipInitValue;

        /// <summary>
        /// ブラッククリップ
        /// </summary>
        private int _blackClip = BlackClipInitValue;

        /// <summary>
        /// クロマクリップ単位設定値
        /// </summary>
        private int _chromaClipUnityValue = ChromaClipInitValue;

        /// <summary>
        /// クロマクリップ
        /// </summary>
        private int _chromaClip = ChromaClipInitValue;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public YCbCrClipSettingModel(VideoClip control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        /// <summary>
        /// 状態更新。
        /// </summary>
        public override void Refresh()
        {
            // A level read here that differs from its initial constant also becomes the remembered
            // value. For example, with a device white level of 1000, the first WhiteClipReset goes
            // to 1090 and a second one returns to 1000.
            Enable = Control.Enabled;
            WhiteClip = Control.WhiteLevel;
            BlackClip = Control.BlackLevel;
            ChromaClip = Control.ChromaLevel;
        }

        /// <summary>
        /// ホワイトクリップをリセットします。
        /// </summary>
        public void WhiteClipReset()
        {
            // At 1090 it restores the remembered white clip, and otherwise it returns to 1090.
            WhiteClip = (WhiteClip == WhiteClipInitValue) ? _whiteClipUnityValue : WhiteClipInitValue;
        }

        /// <summary>
        /// ブラッククリップをリセットします。
        /// </summary>
        public void BlackClipReset()
        {
            // The initial black clip is -75, the only negative initial value in this class. The
            // toggle works the same way as for the other levels.
            BlackClip = (BlackClip == BlackClipInitValue) ? _blackClipUnityValue : BlackClipInitValue;
        }

        /// <summary>
        /// クロマクリップをリセットします。
        /// </summary>
        public void ChromaClipReset()
        {
            // Toggle with 1130 as the initial chroma clip.
            ChromaClip = (ChromaClip == ChromaClipInitValue) ? _chromaClipUnityValue : ChromaClipInitValue;
        }

        /// <summary>
        /// 有効／無効。
        /// </summary>
        public bool Enable
        {
            get { return _enable; }
            set
            {
                if (SetProperty(ref _enable, value))
                {
                    Control.Enabled = value;
                }
            }
        }

        /// <summary>
        /// ホワイトクリップ設定値。
        /// </summary>
        public int WhiteClip
        {
            get { return _whiteClip; }
            set
            {
                if (SetProperty(ref _whiteClip, value))
                {
                    // Writing 1090 never replaces the remembered value, so that value survives a
                    // reset.
                    if (value != WhiteClipInitValue)
                    {
                        _whiteClipUnityValue = value;
                    }
                    Control.WhiteLevel = value;
                }
            }
        }

        /// <summary>
        /// ブラッククリップ設定値。
        /// </summary>
        public int BlackClip
        {
            get { return _blackClip; }
            set
            {
                if (SetProperty(ref _blackClip, value))
                {
                    // Any value other than -75, including 0, is remembered.
                    if (value != BlackClipInitValue)
                    {
                        _blackClipUnityValue = value;
                    }
                    Control.BlackLevel = value;
                }
            }
        }

        /// <summary>
        /// クロマクリップ設定値。
        /// </summary>
        public int ChromaClip
        {
            get { return _chromaClip; }
            set
            {
                if (SetProperty(ref _chromaClip, value))
                {
                    // Any value other than 1130 is remembered.
                    if (value != ChromaClipInitValue)
                    {
                        _chromaClipUnityValue = value;
                    }
                    Control.ChromaLevel = value;
                }
            }
        }
    }
}
