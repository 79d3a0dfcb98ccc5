using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Mvvm;
using System;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// アスペクトのモデルクラス
    /// </summary>
    public class AncillaryAspectModel : ModelBase<Processor.Torriza.AncillaryVerticalMux>
    {
        /// <summary>
        /// STD-B39
        /// </summary>
        private object _stdB39;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public AncillaryAspectModel(Processor.Torriza.AncillaryVerticalMux control, ProcessorLines? index = null) : base(control, index)
        {
            // All three sub-models are built on the same control and index passed to this
            // constructor.
            VideInex = new AspectVideoIndexModel(control, index);
            Wss = new AspectWideScreenSignallingModel(control, index);
            Afd = new AspectActiveFormatDescriptionModel(control,index);
        }
        #endregion
        #region Public Method
        /// <summary>
        /// 更新する
        /// </summary>
        public override void Refresh()
        {
            // Each of the three sub-models' Refresh methods returns at once, so this call does not
            // read anything from the device.
            VideInex.Refresh();
            Wss.Refresh();
            Afd.Refresh();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Video Index Typeのモデルクラス
        /// </summary>
        public AspectVideoIndexModel VideInex { get; }
        /// <summary>
        /// Widescreen Signaling Typeのモデルクラス
        /// </summary>
        public AspectWideScreenSignallingModel Wss { get; }
        /// <summary>
        /// Active Format Description Typeのモデルクラス
        /// </summary>
        public AspectActiveFormatDescriptionModel Afd { get; }
        /// <summary>
        /// STD-B39のプロパティ
        /// </summary>
        public object StdB39
        {
            get => _stdB39;
            // StdB39 is stored locally only and never written to Control.
            set => SetProperty(ref _stdB39, value);
        }
        #endregion
    }

    /// <summary>
    /// アスペクトAFD設定エリアのモデルクラス
    /// </summary>
    public class AspectActiveFormatDescriptionModel : ModelBase<Processor.Torriza.AncillaryVerticalMux>
    {
        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        private bool _enable;
        /// <summary>
        /// 720Pライン
        /// </summary>
        private int _line720P;
        /// <summary>
        /// NTSCライン
        /// </summary>
        private int _lineNtsc = 12;
        /// <summary>
        /// PALライン
        /// </summary>
        private int _linePal = 8;
        /// <summary>
        /// 1080Iライン
        /// </summary>
        private int _line1080I = 9;
        /// <summary>
        /// 3GAライン
        /// </summary>
        private int _line3Ga = 9;
        /// <summary>
        /// 3GBライン
        /// </summary>
        private int _line3Gb = 9;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        public AspectActiveFormatDescriptionModel(Processor.Torriza.AncillaryVerticalMux control, ProcessorLines? index = null) : base(control, index)
        {
        }

        #endregion

        #region Public Method
        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // This returns immediately, so the AFD values keep their field defaults and are not
            // read from Control.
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
            // None of the AFD setters write to Control. Changes are kept only in this model and
            // raise change notifications.
            set => SetProperty(ref _enable, value);
        }
        /// <summary>
        /// NTSCのライン
        /// </summary>
        public int LineNtsc
        {
            get => _lineNtsc;
            set => SetProperty(ref _lineNtsc, value);
        }
        /// <summary>
        /// PALのライン
        /// </summary>
        public int LinePal
        {
            get => _linePal;
            set => SetProperty(ref _linePal, value);
        }
        /// <summary>
        /// 1080Iのライン
        /// </summary>
        public int Line1080I
        {
            get => _line1080I;
            set => SetProperty(ref _line1080I, value);
        }
        /// <summary>
        /// 720Pのライン
        /// </summary>
        public int Line720P
        {
            get => _line720P;
            set => SetProperty(ref _line720P, value);
        }
        /// <summary>
        /// 3Gaのライン
        /// </summary>
        public int Line3Ga
        {
            get => _line3Ga;
            set => SetProperty(ref _line3Ga, value);
        }
        /// <summary>
        /// 3Bのライン
        /// </summary>
        public int Line3Gb
        {
            get => _line3Gb;
            set => SetProperty(ref _line3Gb, value);
        }
        #endregion
    }
    /// <summary>
    /// アスペクトVideoIndex設定エリアのモデルクラス
    /// </summary>
    public class AspectVideoIndexModel : ModelBase<Processor.Torriza.AncillaryVerticalMux>
    {
        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        private bool _enable;
        /// <summary>
        /// NTSC Field1
        /// </summary>
        private int _lineNtscField1 = 14;
        /// <summary>
        /// NTSC Filed2
        /// </summary>
        private int _lineNtscField2 = 277;
        /// <summary>
        /// PAL Field1
        /// </summary>
        private int _linePalField1 = 11;
        /// <summary>
        /// Pal Field2
        /// </summary>
        private int _linePalField2 = 324;
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public AspectVideoIndexModel(Processor.Torriza.AncillaryVerticalMux control, ProcessorLines? index = null) : base(control, index)
        {
        }

        #endregion
        #region Public Method
        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // This returns immediately, so the Video Index lines stay at their defaults of 14,
            // 277, 11 and 324.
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
            // These setters store values locally only and never reach the device.
            set => SetProperty(ref _enable, value);
        }
        /// <summary>
        /// NTSC Field1ライン
        /// </summary>
        public int LineNtscField1
        {
            get => _lineNtscField1;
            set => SetProperty(ref _lineNtscField1, value);
        }
        /// <summary>
        /// NTSC Field2ライン
        /// </summary>
        public int LineNtscField2
        {
            get => _lineNtscField2;
            set => SetProperty(ref _lineNtscField2, value);
        }
        /// <summary>
        /// PAL Field1ライン
        /// </summary>
        public int LinePalField1
        {
            get => _linePalField1;
            set => SetProperty(ref _linePalField1, value);
        }
        /// <summary>
        /// PAL Field2ライン
        /// </summary>
        public int LinePalField2
        {
            get => _linePalField2;
            set => SetProperty(ref _linePalField2, value);
        }
        #endregion
    }
    /// <summary>
    /// アスペクトWSS設定エリアのモデルクラス
    /// </summary>
    public class AspectWideScreenSignallingModel : ModelBase<Processor.Torriza.AncillaryVerticalMux>
    {
        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        private bool _enable;
        /// <summary>
        /// フォーマットコンバート時のWSS増賞処理
        /// </summary>
        private Enums.Ancillary.WideScreenSignallingConversionError _conversionError;
        /// <summary>
        /// PALライン
        /// </summary>
        private int _linePal = 23;
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public AspectWideScreenSignallingModel(Processor.Torriza.AncillaryVerticalMux control, ProcessorLines? index = null) : base(control, index)
        {
        }

        #endregion
        #region Public Method
        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // This returns immediately, so the WSS line defaults to 23, the conversion error keeps
            // its enum default, and neither is read from the device.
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
            // WSS values are held locally only, with no write to Control.
            set => SetProperty(ref _enable, value);
        }
        /// <summary>
        /// PALライン
        /// </summary>
        public int LinePal
        {
            get => _linePal;
            set => SetProperty(ref _linePal, value);
        }
        /// <summary>
        /// フォーマットコンバート時のWSS増賞処理
        /// </summary>
        public Enums.Ancillary.WideScreenSignallingConversionError ConversionError
        {
            get => _conversionError;
            set => SetProperty(ref _conversionError, value);
        }
        #endregion
    }
}
