/*
 * Mirrors the horizontal-mux control: mux mode, payload ID, C-S/DR embedding, colorimetry,
 * transfer characteristics, the VPID-on-HD mode and two VPID linkage flags. It also holds a nested
 * time-code mux model built on the same control. Each setter stores its value and, only when it
 * changed, writes the matching control property. Several names differ between the two sides:
 * PayloadId maps to Payload, ColorSpace to WcgBit, DynamicRange to HdrBit, CsDrEmbedded to
 * CsDrEmbeddedMode, and VpidLinkageFor* to VpidLinkageEnabledFor*. Refresh reads all eight values
 * and then refreshes the time code.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// 水平在の多重設定のモデルクラス
    /// </summary>
    public class HorizontalMuxModel : ModelBase<Processor.Torriza.AncillaryHorizontalMux>
    {
        /// <summary>
        /// 多重モード
        /// </summary>
        private HorizontalMuxMode _mode;

        /// <summary>
        /// ペイロードID
        /// </summary>
        private PayloadId _payloadId;

        /// <summary>
        /// C-S/DRを多重するか
        /// </summary>
        private VpidEmbeddedMode _csDrEmbedded;

        /// <summary>
        /// 色域ビット深流設定
        /// </summary>
        private Colorimetry _colorSpace;

        /// <summary>
        /// ダイナミックレンジ設定
        /// </summary>
        private TransferCharacteristics _dynamicRange;

        /// <summary>
        /// 出力がHDの場合にVPIDを埋め込みOnにするかの設定モード
        /// </summary>
        private VpidHdMode _isEmbeddedVpidOnHd;

        /// <summary>
        /// SMPTE ST 352に対するVPIDリンケージ機能の設定
        /// </summary>
        private bool _vpidLinkageForSmpte;

        /// <summary>
        /// ARIB STD-B32に対するVPIDリンケージ機能の設定
        /// </summary>
        private bool _vpidLinkageForArib;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public HorizontalMuxModel(Processor.Torriza.AncillaryHorizontalMux control, ProcessorLines? index = null) : base(control, index)
        {
            // The nested model gets the same horizontal-mux control and index as this one, so both
            // act on one control.
            TimeCode = new TimeCodeMuxModel(control, index);
        }

        #endregion
        #region Public Method

        /// <summary>
        /// Pulls each value from the control through its setter so the UI is notified. A value that
        /// differs is also written back to the control.
        /// </summary>
        public override void Refresh()
        {
            Mode = Control.Mode;
            // The control property is named Payload, while this model's property is PayloadId.
            PayloadId = Control.Payload;
            CsDrEmbedded = Control.CsDrEmbeddedMode;
            // ColorSpace is read from WcgBit, and its setter writes WcgBit, so both directions use
            // the same control property.
            ColorSpace = Control.WcgBit;
            // DynamicRange is paired with HdrBit in both directions.
            DynamicRange = Control.HdrBit;
            IsEmbeddedVpidOnHd = Control.IsEmbeddedVpidOnHd;
            VpidLinkageForSmpte = Control.VpidLinkageEnabledForSmpte;
            VpidLinkageForArib = Control.VpidLinkageEnabledForArib; 
            // Runs after this model's own eight values have been read. The time-code fields are
            // handled entirely inside TimeCodeMuxModel.
            TimeCode.Refresh();
        }
        #endregion

        #region Properties
        /// <summary>
        /// 多重モード
        /// </summary>
        public HorizontalMuxMode Mode
        {
            get => _mode;
            set
            {
                // Writing only on a real change avoids redundant control writes when Refresh reads
                // back a value that is already stored.
                if (SetProperty(ref _mode, value))
                {
                    Control.Mode = value;
                }
            }
        }

        /// <summary>
        /// ペイロードID
        /// </summary>
        public PayloadId PayloadId
        {
            get => _payloadId;
            set
            {
                if (SetProperty(ref _payloadId, value))
                {
                    Control.Payload = value;
                }
            }
        }

        /// <summary>
        /// C-S/DRを多重するか
        /// </summary>
        public VpidEmbeddedMode CsDrEmbedded
        {
            get => _csDrEmbedded;
            set
            {
                if (SetProperty(ref _csDrEmbedded, value))
                {
                    // Maps to CsDrEmbeddedMode on the control, even though the enum type here is
                    // VpidEmbeddedMode.
                    Control.CsDrEmbeddedMode = value;
                }
            }
        }

        /// <summary>
        /// 色域ビット深度
        /// </summary>
        public Colorimetry ColorSpace
        {
            get => _colorSpace;
            set
            {
                if (SetProperty(ref _colorSpace, value))
                {
                    Control.WcgBit = value;
                }
            }
        }

        /// <summary>
        /// ダイナミックレンジ
        /// </summary>
        public TransferCharacteristics DynamicRange
        {
            get => _dynamicRange;
            set
            {
                if (SetProperty(ref _dynamicRange, value))
                {
                    Control.HdrBit = value;
                }
            }
        }

        /// <summary>
        /// 出力がHDの場合にVPIDを埋め込みOnにするかの設定モード
        /// </summary>
        public VpidHdMode IsEmbeddedVpidOnHd
        {
            get => _isEmbeddedVpidOnHd;
            set
            {
                if (SetProperty(ref _isEmbeddedVpidOnHd, value))
                {
                    // Stored as a VpidHdMode enum, not a bool, even though the name suggests a
                    // flag.
                    Control.IsEmbeddedVpidOnHd = value;
                }
            }
        }

        /// <summary>
        /// SMPTE ST 352に対するVPIDリンケージ機能の設定
        /// </summary>
        public bool VpidLinkageForSmpte
        {
            get => _vpidLinkageForSmpte;
            set
            {
                if (SetProperty(ref _vpidLinkageForSmpte, value))
                {
                    // The SMPTE and ARIB linkage flags are independent. Both can be on at once,
                    // and nothing here checks one against the other.
                    Control.VpidLinkageEnabledForSmpte = value;
                }
            }
        }

        /// <summary>
        /// ARIB STD-B32に対するVPIDリンケージ機能の設定
        /// </summary>
        public bool VpidLinkageForArib
        {
            get => _vpidLinkageForArib;
            set
            {
                if (SetProperty(ref _vpidLinkageForArib, value))
                {
                    Control.VpidLinkageEnabledForArib = value;
                }
            }
        }

        /// <summary>
        /// タイムコード用モデルクラス
        /// </summary>
        public TimeCodeMuxModel TimeCode { get; }
        #endregion
    }
}
