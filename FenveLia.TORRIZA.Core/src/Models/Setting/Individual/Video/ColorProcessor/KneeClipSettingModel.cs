/*
 * Mirrors the knee and clip settings of a KneeClip control object as properties that keep a local
 * copy of each value. Refresh copies every value from Control through the public setters, and each
 * setter writes back to Control only when SetProperty returns true. Six numeric settings each pair
 * a constant initial value with a remembered last value that differs from it, and each has a Reset
 * method that toggles between the two. Every numeric field starts at its initial constant, so
 * before any other value is set, a Reset leaves the value unchanged.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    /// <summary>
    /// ニークリップ設定クラス。
    /// </summary>
    public class KneeClipSettingModel : ModelBase<KneeClip>
    {
        #region Field

        /// <summary>
        /// ホワイトクリップ有効フラグ。
        /// </summary>
        private bool _whiteClipEnable;

        /// <summary>
        /// ブラッククリップ有効フラグ。
        /// </summary>
        private bool _blackClipEnable;

        /// <summary>
        /// ニースロープの初期値
        /// </summary>
        private const int KneeSlopeInitValue = 10;

        /// <summary>
        /// ホワイトクリップの初期値
        /// </summary>
        private const int WhiteClipInitValue = 1090;

        /// <summary>
        /// ニーポイントの初期値
        /// </summary>
        private const int KneePointInitValue = 960;

        /// <summary>
        /// ブラッククリップの初期値
        /// </summary>
        private const int BlackClipInitValue = 0;

        /// <summary>
        /// ブラッククリップ単位設定値
        /// </summary>
        private int _blackClipUnityValue = BlackClipInitValue;

        /// <summary>
        /// ブラッククリップ
        /// </summary>
        private int _blackClip;

        /// <summary>
        /// 色彩飽和度補正有効フラグ。
        /// </summary>
        private bool _saturationEnable;

        /// <summary>
        /// 輪郭強調補正ゲインレベル値
        /// </summary>
        private const int SaturationLevelInitValue = 0;

        /// <summary>
        /// 輪郭強調補正ゲインレベル単位設定値
        /// </summary>
        private int _saturationLevelUnityValue = SaturationLevelInitValue;

        /// <summary>
        /// 輪郭強調補正ゲインレベル
        /// </summary>
        private int _saturationLevel;

        /// <summary>
        /// 色彩飽和度の初期値
        /// </summary>
        private const int SaturationThresholdInitValue = 10000;

        /// <summary>
        /// クリップモード値。
        /// </summary>
        private ClipMode _clipMode;

        /// <summary>
        /// Sonyカーブ値。
        /// </summary>
        private SonyKnee _sonyKnee;

        /// <summary>
        /// ニースロープ単位設定値
        /// </summary>
        private int _kneeSlopeUnityValue = KneeSlopeInitValue;

        /// <summary>
        /// ニースロープ
        /// </summary>
        private int _kneeSlope = KneeSlopeInitValue;

        /// <summary>
        /// ホワイトクリップ単位設定値
        /// </summary>
        private int _whiteClipUnityValue = WhiteClipInitValue;

        /// <summary>
        /// ホワイトクリップ
        /// </summary>
        private int _whiteClip = WhiteClipInitValue;

        /// <summary>
        /// ニーポイント単位設定値
        /// </summary>
        private int _kneePointUnitValue = KneePointInitValue;

        /// <summary>
        /// ニーポイント
        /// </summary>
        private int _kneePoint = KneePointInitValue;

        /// <summary>
        /// 色彩飽和度単位設定値
        /// </summary>
        private int _saturationThresholdUnityValue = SaturationThresholdInitValue;

        /// <summary>
        /// 色彩飽和度
        /// </summary>
        private int _saturationThreshold = SaturationThresholdInitValue;

        #endregion Field

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public KneeClipSettingModel(KneeClip control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        /// <summary>
        /// 状態更新。
        /// </summary>
        public override void Refresh()
        {
            // Because these assignments go through the setters, a value read from Control that
            // differs from its initial constant becomes the remembered value. For example, a
            // device knee point of 900 sets _kneePointUnitValue to 900, so the first
            // KneePointReset moves to 960 and a second one returns to 900.
            WhiteClipEnable = Control.WhiteEnabled;
            BlackClipEnable = Control.BlackEnabled;
            KneeSlope = Control.KneeSlope;
            WhiteClip = Control.WhiteLevel;
            KneePoint = Control.KneePoint;
            BlackClip = Control.BlackLevel;
            SaturationEnable = Control.SaturationEnabled;
            SaturationLevel = Control.SaturationLevel;
            SaturationThreshold = Control.SaturationThreshold;
            ClipMode = Control.ClipMode;
            SonyKnee = Control.SonyKnee;
        }

        /// <summary>
        /// ホワイトクリップ有効フラグ。
        /// </summary>
        public bool WhiteClipEnable
        {
            get { return _whiteClipEnable; }
            set
            {
                if (SetProperty(ref _whiteClipEnable, value))
                {
                    // Control.WhiteEnabled is written only when SetProperty returns true. Each
                    // setter in this class guards its Control write the same way.
                    Control.WhiteEnabled = value;
                }
            }
        }

        /// <summary>
        /// ブラッククリップ有効フラグ。
        /// </summary>
        public bool BlackClipEnable
        {
            get { return _blackClipEnable; }
            set
            {
                if (SetProperty(ref _blackClipEnable, value))
                {
                    Control.BlackEnabled = value;
                }
            }
        }

        /// <summary>
        /// ニースロープ設定値。
        /// </summary>
        public int KneeSlope
        {
            get { return _kneeSlope; }
            set
            {
                if (SetProperty(ref _kneeSlope, value))
                {
                    // Only a slope other than the initial 10 is remembered. After setting 15 and
                    // resetting to 10, KneeSlopeReset can restore 15.
                    if (value != KneeSlopeInitValue)
                    {
                        this._kneeSlopeUnityValue = value;
                    }
                    Control.KneeSlope = value;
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
                    // The initial 1090 is never stored as the remembered white clip, so the last
                    // other value survives a reset.
                    if (value != WhiteClipInitValue)
                    {
                        _whiteClipUnityValue = value;
                    }
                    // Control.WhiteLevel is written after the remembered value is updated,
                    // including when the new value is the initial 1090.
                    Control.WhiteLevel = value;
                }
            }
        }

        /// <summary>
        /// ニーポイント設定値。
        /// </summary>
        public int KneePoint
        {
            get { return _kneePoint; }
            set
            {
                if (SetProperty(ref _kneePoint, value))
                {
                    // Stores into _kneePointUnitValue, the remembered knee point used by
                    // KneePointReset.
                    if (value != KneePointInitValue)
                    {
                        this._kneePointUnitValue = value;
                    }
                    Control.KneePoint = value;
                }
            }
        }

        /// <summary>
        /// ブラッククリップ値。
        /// </summary>
        public int BlackClip
        {
            get { return _blackClip; }
            set
            {
                if (SetProperty(ref _blackClip, value))
                {
                    // Zero is the initial black clip, so only non-zero levels are remembered.
                    if (value != BlackClipInitValue)
                    {
                        _blackClipUnityValue = value;
                    }
                    Control.BlackLevel = value;
                }
            }
        }

        /// <summary>
        /// 色彩飽和度補正有効フラグ。
        /// </summary>
        public bool SaturationEnable
        {
            get { return _saturationEnable; }
            set
            {
                if (SetProperty(ref _saturationEnable, value))
                {
                    Control.SaturationEnabled = value;
                }
            }
        }

        /// <summary>
        /// 輪郭強調補正ゲインレベル設定値。
        /// </summary>
        public int SaturationLevel
        {
            get { return _saturationLevel; }
            set
            {
                if (SetProperty(ref _saturationLevel, value))
                {
                    // Zero is the initial saturation level, so only non-zero levels are
                    // remembered.
                    if (value != SaturationLevelInitValue)
                    {
                        _saturationLevelUnityValue = value;
                    }
                    // Control.SaturationLevel receives every changed value, including zero.
                    Control.SaturationLevel = value;
                }
            }
        }

        /// <summary>
        /// 色彩飽和度設定値。
        /// </summary>
        public int SaturationThreshold
        {
            get { return _saturationThreshold; }
            set
            {
                if (SetProperty(ref _saturationThreshold, value))
                {
                    // Any threshold other than 10000 becomes the remembered value.
                    if (value != SaturationThresholdInitValue)
                    {
                        this._saturationThresholdUnityValue = value;
                    }
                    Control.SaturationThreshold = value;
                }
            }
        }

        /// <summary>
        /// クリップモード値。
        /// </summary>
        public ClipMode ClipMode
        {
            get { return _clipMode; }
            set
            {
                if (SetProperty(ref _clipMode, value))
                {
                    Control.ClipMode = value;
                }
            }
        }

        /// <summary>
        /// Sonyカーブ値。
        /// </summary>
        public SonyKnee SonyKnee
        {
            get { return _sonyKnee; }
            set
            {
                if (SetProperty(ref _sonyKnee, value))
                {
                    Control.SonyKnee = value;
                }
            }
        }

        #region 単位設定値へのリセット
        /// <summary>
        /// ニースロープをリセットします。
        /// </summary>
        public void KneeSlopeReset()
        {
            // Toggle reset: away from 10 it returns to 10, and at 10 it restores the last
            // remembered slope, for example 15 → 10 → 15. If nothing has been remembered, both
            // branches give 10 and the value does not change.
            KneeSlope = (KneeSlope == KneeSlopeInitValue) ? this._kneeSlopeUnityValue : KneeSlopeInitValue;
        }

        /// <summary>
        /// ホワイトクリップをリセットします。
        /// </summary>
        public void WhiteClipReset()
        {
            // Same toggle, with 1090 as the initial white clip. Writing 1090 does not replace the
            // remembered value, so repeated resets alternate between the two values.
            WhiteClip = (WhiteClip == WhiteClipInitValue) ? _whiteClipUnityValue : WhiteClipInitValue;
        }

        /// <summary>
        /// ニーポイントをリセットします。
        /// </summary>
        public void KneePointReset()
        {
            // Toggle with 960 as the initial knee point, using _kneePointUnitValue as the value to
            // restore.
            KneePoint = (KneePoint == KneePointInitValue) ? this._kneePointUnitValue : KneePointInitValue;
        }
        /// <summary>
        /// ブラッククリップをリセットします。
        /// </summary>
        public void BlackClipReset()
        {
            // Toggle with 0 as the initial black clip.
            BlackClip = (BlackClip == BlackClipInitValue) ? _blackClipUnityValue : BlackClipInitValue;
        }

        /// <summary>
        /// 輪郭強調補正ゲインレベルをリセットします。
        /// </summary>
        public void SaturationLevelReset()
        {
            // Toggle with 0 as the initial saturation level, restoring the last non-zero level.
            SaturationLevel = (SaturationLevel == SaturationLevelInitValue) ? this._saturationLevelUnityValue : SaturationLevelInitValue;
        }

        /// <summary>
        /// 色彩飽和度をリセットします。
        /// </summary>
        public void SaturationThresholdReset()
        {
            // Toggle with 10000 as the initial saturation threshold.
            SaturationThreshold = (SaturationThreshold == SaturationThresholdInitValue) ? this._saturationThresholdUnityValue : SaturationThresholdInitValue;
        }
        #endregion
    }
}
