/*
 * Mirrors the HDMI output metadata status as properties that only this class can set. The
 * constructor builds four gamut item models once, one each for red, green, blue and the white
 * point, each from its own sub-object of the control plus a category tag. Refresh first copies the
 * scalar fields from Control through SetProperty, then calls Refresh on each gamut item, so one
 * call updates the whole tree. Refresh depends on the constructor having created the four items,
 * because it calls them without a null check.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// HDMI 出力メタデータのステータス
    /// </summary>
    public class HdmiMetadataOutputStatusModel : ModelBase<HdmiMetadataOutputStatus>
    {
        public HdmiMetadataOutputStatusModel(HdmiMetadataOutputStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Each item is built once from the sub-object read here, and Refresh only calls
            // Refresh on these four items without ever replacing them.
            Red = new HdmiMetadataGamutStatusItemModel(control.Red, HdmiMetadataGamutCategory.Red);
            Green = new HdmiMetadataGamutStatusItemModel(control.Green, HdmiMetadataGamutCategory.Green);
            Blue = new HdmiMetadataGamutStatusItemModel(control.Blue, HdmiMetadataGamutCategory.Blue);
            WhitePoint = new HdmiMetadataGamutStatusItemModel(control.WhitePoint, HdmiMetadataGamutCategory.WhitePoint);
        }

        public override void Refresh()
        {
            // The names do not always match the control's: GamutSel feeds GamutSelect, and
            // DisplayLumiMax/DisplayLumiMin feed DispLumiMax/DispLumiMin. The gamut items are
            // refreshed only after every scalar has been copied.
            Out = Control.Out;
            Overwrite = Control.Overwrite;
            Eotf = Control.Eotf;
            GamutSelect = Control.GamutSel;
            DispLumiMax = Control.DisplayLumiMax;
            DispLumiMin = Control.DisplayLumiMin;
            MaxCll = Control.MaxCll;
            MaxFall = Control.MaxFall;
            Red.Refresh();
            Green.Refresh();
            Blue.Refresh();
            WhitePoint.Refresh();
        }

        public HdmiMetadataGamutStatusItemModel Red { get; }
        public HdmiMetadataGamutStatusItemModel Green { get; }
        public HdmiMetadataGamutStatusItemModel Blue { get; }
        public HdmiMetadataGamutStatusItemModel WhitePoint { get; }

        private HdmiMetadataOutput _out;
        public HdmiMetadataOutput Out
        {
            get => _out;
            private set => SetProperty(ref _out, value);
        }

        private HdmiMetadataOverwrite _overwrite;
        public HdmiMetadataOverwrite Overwrite
        {
            get => _overwrite;
            private set => SetProperty(ref _overwrite, value);
        }

        private HdmiMetadataEotf _eotf;
        public HdmiMetadataEotf Eotf
        {
            get => _eotf;
            private set => SetProperty(ref _eotf, value);
        }

        private HdmiMetadataGamutSelect _gamutSelect;
        public HdmiMetadataGamutSelect GamutSelect
        {
            get => _gamutSelect;
            private set => SetProperty(ref _gamutSelect, value);
        }

        /// <summary>
        /// The luminance and light-level values are plain ints copied as-is from Control, with no
        /// scaling or range check at this layer.
        /// </summary>
        private int _dispLumiMax;
        public int DispLumiMax
        {
            get => _dispLumiMax;
            set => SetProperty(ref _dispLumiMax, value);
        }

        private int _dispLumiMin;
        public int DispLumiMin
        {
            get => _dispLumiMin;
            set => SetProperty(ref _dispLumiMin, value);
        }

        private int _maxCll;
        public int MaxCll
        {
            get => _maxCll;
            set => SetProperty(ref _maxCll, value);
        }

        private int _maxFall;
        public int MaxFall
        {
            get => _maxFall;
            set => SetProperty(ref _maxFall, value);
        }
    }
}
