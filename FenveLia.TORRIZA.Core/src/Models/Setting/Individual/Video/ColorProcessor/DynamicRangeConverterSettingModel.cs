/*
 * Mirrors the dynamic range conversion settings of a DynamicRangeConverter control object as
 * properties that each keep a local copy of their value. Refresh pulls every value from Control
 * through the public setters. Each setter stores the value with SetProperty and writes it back to
 * the matching Control member only when SetProperty returns true, so values read from the device
 * and user edits follow one path. Two child OotfForYGammaSettingModel instances, keyed by
 * HdrGammaFunction, wrap the control's EOTF-side and OETF-side OOTF controllers and are refreshed
 * partway through Refresh. The three gain values each remember their last non-zero setting, so
 * their Reset methods can toggle between zero and that setting.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    /// <summary>
    /// ダイナミックレンジコンバータ設定クラス。
    /// </summary>
    public class DynamicRangeConverterSettingModel : ModelBase<DynamicRangeConverter>
    {
        /// <summary>
        /// ガンマ関数値の単位設定値
        /// </summary>
        private OotfSystemGamma _ootfGamma;

        /// <summary>
        /// RGBガンマ同時変換補正 分解方式値。
        /// </summary>
        private OotfRGB _ootfRGBMode;

        /// <summary>
        /// 2重ガンマ関数Look up tableの適用モード値。
        /// </summary>
        private DynamicRangeMode _mode;

        /// <summary>
        /// 使用ガンマカーブ値
        /// </summary>
        private GammaCurveIO _inputGammaCurve = GammaCurveIO.None;

        /// <summary>
        /// Output-side counterpart of _inputGammaCurve. Both start at GammaCurveIO.None until
        /// Refresh or a setter changes them.
        /// </summary>
        private GammaCurveIO _outputGammaCurve = GammaCurveIO.None;

        /// <summary>
        /// 立体ガンマカーブ補間方法
        /// </summary>
        private GammaCurve3D _lut3DGammaCurve;

        /// <summary>
        /// 立体ガンマカーブ映像範囲
        /// </summary>
        private GammaCurveRange _lut3Drange;

        /// <summary>
        /// 入力ガンマカーブ値
        /// </summary>
        private SrLiveGamma _inputSrLiveGammaCurve;

        /// <summary>
        /// 出力ガンマカーブ値
        /// </summary>
        private SrLiveGamma _outputSrLiveGammaCurve;

        /// <summary>
        /// SlownessRecoverLive機能
        /// </summary>
        private bool _srLiveEnabled;

        /// <summary>
        /// 信号処理のスルー値。
        /// </summary>
        private VideoOperateModes _bypass;

        /// <summary>
        /// リニアゲイン値の初期値
        /// </summary>
        private const int GainControlInitValue = 0;

        /// <summary>
        /// リニアゲイン単位設定値
        /// </summary>
        private int _gainControlUnityValue = GainControlInitValue;

        /// <summary>
        /// リニアゲイン設定値
        /// </summary>
        private int _gainControl;

        /// <summary>
        /// ガンマ積分関数値の単位設定値
        /// </summary>
        private OotfAdjustment _ootfAdjust;

        /// <summary>
        /// 変換前のレベルゲイン値の初期値
        /// </summary>
        private const int DrcGainInitValue = 0;

        /// <summary>
        /// 変換前のレベルゲイン単位設定値
        /// </summary>
        private int _drcGainUnityValue = DrcGainInitValue;

        /// <summary>
        /// 変換前のレベルゲイン
        /// </summary>
        private int _drcGain;

        /// <summary>
        /// 変換後のレベルゲイン値の初期値
        /// </summary>
        private const int SdrGainInitValue = 0;

        /// <summary>
        /// 変換後のレベルゲイン単位設定値
        /// </summary>
        private int _sdrGainUnityValue = SdrGainInitValue;

        /// <summary>
        /// 変換後のレベルゲイン
        /// </summary>
        private int _sdrGain;

        /// <summary>
        /// 入力ダイナミックレンジタイプ。
        /// </summary>
        private DynamicRangeType _inputStatus;

        /// <summary>
        /// 出力ダイナミックレンジタイプ。
        /// </summary>
        private DynamicRangeType _outputStatus;

        /// <summary>
        /// フローティング変換 HDR LOOK値
        /// </summary>
        private HdrLook _hdrLook;

        /// <summary>
        /// フローティング変換 HDRblack compression 
        /// </summary>
        private HdrBlackCompression _hdrBlackComp;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public DynamicRangeConverterSettingModel(DynamicRangeConverter control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Both entries are created even when Control is null, in which case each child
            // receives a null controller. Each child shares this model's processor line index.
            Ootf = new Dictionary<HdrGammaFunction, OotfForYGammaSettingModel>()
            {
                { HdrGammaFunction.Eotf, new OotfForYGammaSettingModel(Control?.OotfAtEotf, HdrGammaFunction.Eotf, index)},
                { HdrGammaFunction.Oetf, new OotfForYGammaSettingModel(Control?.OotfAtOetf, HdrGammaFunction.Oetf, index)}
            };
        }

        /// <summary>
        /// 状態更新。
        /// </summary>
        public override void Refresh()
        {
            // Each assignment runs through the public setter. A value read from Control is
            // therefore written back to Control when SetProperty returns true, and a non-zero gain
            // read here becomes the remembered value for its Reset method.
            Mode = Control.Mode;
            InputGammaCurve = Control.InputGammaCurve;
            OutputGammaCurve = Control.OutputGammaCurve;
            Lut3DGammaCurve = Control.Lut3DGammaCurve;
            InputSrLiveGammaCurve = Control.InputSrLiveGammaCurve;
            OutputSrLiveGammaCurve = Control.OutputSrLiveGammaCurve;
            SrLiveEnabled = Control.SrLiveEnabled;
            // The control's Conversion member backs the Bypass property: the names differ, but
            // they are the same value.
            Bypass = Control.Conversion;
            GainControl = Control.GainControl;
            OotfAdjust = Control.OotfAdjust;
            // Each child OOTF model reloads from its own controller, and null entries are skipped.
            Ootf.ForEach(pair => pair.Value?.Refresh());
            DrcGain = Control.DrcGain;
            SdrGain = Control.SdrGain;
            // InputStatus and OutputStatus have private setters, so only this method changes them.
            // They are read from the EOTF and OETF status members and are never written back to
            // Control.
            InputStatus = Control.EOTFStatus;
            OutputStatus = Control.OETFStatus;
            OotfRGBMode = Control.OotfRGBMode;
            OotfGamma = Control.OotfGamma;
            Lut3DRange = Control.Lut3DRange;
            HdrLook = Control.HdrLook;
            HdrBlackComp = Control.HdrBlackCompression;
        }

        /// <summary>
        /// リニアゲインをリセットします。
        /// </summary>
        public void GainControlReset()
        {
            // Toggles between zero and the last non-zero gain. If GainControl was set to 50, this
            // moves it to 0, and a second call sees 0 and restores 50. If no non-zero value was
            // ever set, the remembered value is still 0 and the gain stays at 0.
            GainControl = (GainControl == GainControlInitValue) ? _gainControlUnityValue : GainControlInitValue;
        }

        /// <summary>
        /// 変換前のレベルゲインをリセットします。
        /// </summary>
        public void DrcGainReset()
        {
            // Same toggle as GainControlReset for the pre-conversion gain, restoring
            // _drcGainUnityValue when the gain is already zero.
            DrcGain = (DrcGain == DrcGainInitValue) ? _drcGainUnityValue : DrcGainInitValue;
        }

        /// <summary>
        /// 変換後のレベルゲインをリセットします。
        /// </summary>
        public void SdrGainReset()
        {
            // Same toggle for the post-conversion gain, restoring _sdrGainUnityValue when the gain
            // is already zero.
            SdrGain = (SdrGain == SdrGainInitValue) ? _sdrGainUnityValue : SdrGainInitValue;
        }

        /// <summary>
        /// ガンマ関数値の単位設定値
        /// </summary>
        public OotfSystemGamma OotfGamma
        {
            get { return _ootfGamma; }
            set
            {
                // Control is written only when SetProperty returns true. Every public setter in
                // this class guards its Control write the same way.
                if (SetProperty(ref _ootfGamma, value))
                {
                    Control.OotfGamma = value;
                }
            }
        }

        /// <summary>
        /// RGBガンマ同時変換補正 分解方式値。
        /// </summary>
        public OotfRGB OotfRGBMode
        {
            get { return _ootfRGBMode; }
            set
            {
                if (SetProperty(ref _ootfRGBMode, value))
                {
                    Control.OotfRGBMode = value;
                }
            }
        }

        /// <summary>
        /// 2重ガンマ関数Look up tableの適用モード値。
        /// </summary>
        public DynamicRangeMode Mode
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
        /// 使用ガンマカーブ値。
        /// </summary>
        public GammaCurveIO InputGammaCurve
        {
            // Getters return the local copy and never read Control. They show the device object's
            // state only as of the last Refresh or the last value set through this model.
            get { return _inputGammaCurve; }
            set
            {
                if (SetProperty(ref _inputGammaCurve, value))
                {
                    Control.InputGammaCurve = value;
                }
            }
        }

        /// <summary>
        /// 使用ガンマカーブ値。
        /// </summary>
        public GammaCurveIO OutputGammaCurve
        {
            get { return _outputGammaCurve; }
            set
            {
                if (SetProperty(ref _outputGammaCurve, value))
                {
                    Control.OutputGammaCurve = value;
                }
            }
        }

        /// <summary>
        /// 立体ガンマカーブ補間方法
        /// </summary>
        public GammaCurve3D Lut3DGammaCurve
        {
            get { return _lut3DGammaCurve; }
            set
            {
                if (SetProperty(ref _lut3DGammaCurve, value))
                {
                    Control.Lut3DGammaCurve = value;
                }
            }
        }

        /// <summary>
        /// 立体ガンマカーブ映像範囲
        /// </summary>
        public GammaCurveRange Lut3DRange
        {
            get { return _lut3Drange; }
            set
            {
                if (SetProperty(ref _lut3Drange, value))
                {
                    Control.Lut3DRange = value;
                }
            }
        }

        /// <summary>
        /// 入力ガンマカーブ値。
        /// </summary>
        public SrLiveGamma InputSrLiveGammaCurve
        {
            get { return _inputSrLiveGammaCurve; }
            set
            {
                if (SetProperty(ref _inputSrLiveGammaCurve, value))
                {
                    Control.InputSrLiveGammaCurve = value;
                }
            }
        }

        /// <summary>
        /// 出力ガンマカーブ値。
        /// </summary>
        public SrLiveGamma OutputSrLiveGammaCurve
        {
            get { return _outputSrLiveGammaCurve; }
            set
            {
                if (SetProperty(ref _outputSrLiveGammaCurve, value))
                {
                    Control.OutputSrLiveGammaCurve = value;
                }
            }
        }

        /// <summary>
        /// SlownessRecoverLive機能。
        /// </summary>
        public bool SrLiveEnabled
        {
            get { return _srLiveEnabled; }
            set
            {
                if (SetProperty(ref _srLiveEnabled, value))
                {
                    Control.SrLiveEnabled = value;
                }
            }
        }

        /// <summary>
        /// 信号処理のスルー値。
        /// </summary>
        public VideoOperateModes Bypass
        {
            get { return _bypass; }
            set
            {
                if (SetProperty(ref _bypass, value))
                {
                    // Writes to Control.Conversion, the same member Refresh reads Bypass from.
                    Control.Conversion = value;
                }
            }
        }

        /// <summary>
        /// リニアゲイン設定値。
        /// ゲインフラグを立てます。
        /// </summary>
        public int GainControl
        {
            get { return this._gainControl; }
            set
            {
                if (SetProperty(ref _gainControl, value))
                {
                    // A zero gain is not remembered, so the last non-zero gain survives a reset to
                    // zero and GainControlReset can bring it back. For example, setting 30 and
                    // then 0 leaves _gainControlUnityValue at 30.
                    if (value != GainControlInitValue)
                    {
                        _gainControlUnityValue = value;
                    }
                    // The control is updated after the remembered value, whether or not the new
                    // gain is zero.
                    Control.GainControl = value;
                }
            }
        }

        /// <summary>
        /// ガンマ積分関数値の単位設定値
        /// </summary>
        public OotfAdjustment OotfAdjust
        {
            get { return _ootfAdjust; }
            set
            {
                if (SetProperty(ref _ootfAdjust, value))
                {
                    Control.OotfAdjust = value;
                }
            }
        }

        /// <summary>
        /// FtoF累乗関数設定値。
        /// </summary>
        public Dictionary<HdrGammaFunction, OotfForYGammaSettingModel> Ootf { get; }

        /// <summary>
        /// 変換前のレベルゲイン設定値。
        /// </summary>
        public int DrcGain
        {
            get { return this._drcGain; }
            set
            {
                if (SetProperty(ref _drcGain, value))
                {
                    // As in GainControl, only non-zero pre-conversion gains are remembered for
                    // DrcGainReset.
                    if (value != DrcGainInitValue)
                    {
                        _drcGainUnityValue = value;
                    }
                    // Control.DrcGain receives every changed value, including zero.
                    Control.DrcGain = value;
                }
            }
        }

        /// <summary>
        /// 変換後のレベルゲイン設定値。
        /// </summary>
        public int SdrGain
        {
            get { return this._sdrGain; }
            set
            {
                if (SetProperty(ref _sdrGain, value))
                {
                    // Only non-zero post-conversion gains are remembered for SdrGainReset.
                    if (value != SdrGainInitValue)
                    {
                        _sdrGainUnityValue = value;
                    }
                    Control.SdrGain = value;
                }
            }
        }

        /// <summary>
        /// 入力ダイナミックレンジタイプ。
        /// </summary>
        public DynamicRangeType InputStatus
        {
            get { return _inputStatus; }
            // The private setter is used only by Refresh, and the value is never pushed to
            // Control.
            private set { SetProperty(ref _inputStatus, value); }
        }

        /// <summary>
        /// 出力ダイナミックレンジタイプ。
        /// </summary>
        public DynamicRangeType OutputStatus
        {
            get { return _outputStatus; }
            // Output-side counterpart, filled from Control.OETFStatus during Refresh.
            private set { SetProperty(ref _outputStatus, value); }
        }

        /// <summary>
        /// フローティング変換 HDR LOOK値
        /// </summary>
        public HdrLook HdrLook
        {
            get { return _hdrLook; }
            set
            {
                if (SetProperty(ref _hdrLook, value))
                {
                    Control.HdrLook = value;
                }
            }
        }

        /// <summary>
        /// フローティング変換 HDRblack compression値
        /// </summary>
        public HdrBlackCompression HdrBlackComp
        {
            get { return _hdrBlackComp; }
            set
            {
                if (SetProperty(ref _hdrBlackComp, value))
                {
                    // The model property is named HdrBlackComp while the control member is
                    // HdrBlackCompression. Refresh reads the same member.
                    Control.HdrBlackCompression = value;
                }
            }
        }
    }
}
