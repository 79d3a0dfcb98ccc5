/*
 * Mirrors the unit's general information: system mode, the option fitted in each of five slots,
 * which options are installed, fans, DC power, serial number, firmware and FPGA versions, and FPGA
 * temperatures. Refresh copies each value from the unit object. It then refreshes the version
 * models of slots A, B and C, which the constructor creates once from the unit's slot version
 * objects. Every property has a public setter, but a value set from outside lasts only until the
 * next Refresh overwrites it.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// ユニットステータス: system mode, slot options, installed options, fans, power, versions and
    /// temperatures. The setters only hold the value (the debugger overrides options with them);
    /// nothing is written to the unit.
    /// </summary>
    public class UnitStatusModel : ModelBase<UnitInformation>
    {
        public UnitStatusModel(UnitInformation control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Only slots A to C get version models; slots D and E report their option but no
            // versions.
            SlotAInfo = new SlotInfoModel(control.SlotAVersion);
            SlotBInfo = new SlotInfoModel(control.SlotBVersion);
            SlotCInfo = new SlotInfoModel(control.SlotCVersion);
        }

        public override void Refresh()
        {
            SystemMode = Control.SystemMode;
            SlotAOption = Control.SlotAOption;
            SlotBOption = Control.SlotBOption;
            SlotCOption = Control.SlotCOption;
            SlotDOption = Control.SlotDOption;
            SlotEOption = Control.SlotEOption;
            // The names come from the alias GetEnumAlias gives for the unit's option value, not
            // from the SlotAOption property. Setting SlotAOption from outside therefore leaves
            // SlotAName unchanged. Only slots A and B get a name.
            SlotAName = Control.SlotAOption.GetEnumAlias();
            SlotBName = Control.SlotBOption.GetEnumAlias();
            // The property names differ from the unit's names. Has4KOption reads InstalledUltraHd,
            // HasUdcOption the up/down convertor flag, HasFrcOption the frame rate convertor flag,
            // and HasPsOption InstalledPS.
            Has4KOption = Control.InstalledUltraHd;
            HasUdcOption = Control.InstalledUpDownConvertor;
            HasFrcOption = Control.InstalledFrameRateConvertor;
            HasAhdrOption = Control.InstalledAdvancedHdr;
            HasAhdr2Option = Control.InstalledAdvancedHdr2;
            HasPsOption = Control.InstalledPS;
            Fan1 = Control.Fan1;
            Fan2 = Control.Fan2;
            Fan3 = Control.Fan3;
            DcPower1 = Control.DcPower1;
            DcPower2 = Control.DcPower2;
            Serial = Control.Serial;
            // Firm1Version holds the core firmware version and Firm2Version the control firmware
            // version.
            Firm1Version = Control.CoreFirmVersion;
            Firm2Version = Control.ControlFirmVersion;
            Fpga1Version = Control.Fpga1Version;
            Fpga2Version = Control.Fpga2Version;
            Fpga3Version = Control.Fpga3Version;
            // Temperatures are copied as integers with no scaling, unlike the SFP A/D readings,
            // which are divided by 100.
            Fpga1Temperature = Control.Fpga1Temperature;
            Fpga2Temperature = Control.Fpga2Temperature;
            // The slot version models are refreshed last, after every flat property has been
            // copied.
            SlotAInfo.Refresh();
            SlotBInfo.Refresh();
            SlotCInfo.Refresh();
        }

        /// <summary> スロットAのモジュール情報 </summary>
        public SlotInfoModel SlotAInfo { get; }

        /// <summary> スロットBのモジュール情報 </summary>
        public SlotInfoModel SlotBInfo { get; }

        /// <summary> スロットCのモジュール情報 </summary>
        public SlotInfoModel SlotCInfo { get; }

        private SystemMode _systemMode;

        /// <summary> システムモード </summary>
        public SystemMode SystemMode
        {
            get => _systemMode;
            set => SetProperty(ref _systemMode, value);
        }

        /// <summary>
        /// Each slot has its own option enum type, so one slot's value cannot be stored in another
        /// slot's property.
        /// </summary>
        private SlotAOption _slotAOption;

        /// <summary> スロットAのオプション </summary>
        public SlotAOption SlotAOption
        {
            get => _slotAOption;
            set => SetProperty(ref _slotAOption, value);
        }

        private SlotBOption _slotBOption;

        /// <summary> スロットBのオプション </summary>
        public SlotBOption SlotBOption
        {
            get => _slotBOption;
            set => SetProperty(ref _slotBOption, value);
        }

        private SlotCOption _slotCOption;

        /// <summary> スロットCのオプション </summary>
        public SlotCOption SlotCOption
        {
            get => _slotCOption;
            set => SetProperty(ref _slotCOption, value);
        }

        private SlotDOption _slotDOption;

        /// <summary> スロットDのオプション </summary>
        public SlotDOption SlotDOption
        {
            get => _slotDOption;
            set => SetProperty(ref _slotDOption, value);
        }

        private SlotEOption _slotEOption;

        /// <summary> スロットEのオプション </summary>
        public SlotEOption SlotEOption
        {
            get => _slotEOption;
            set => SetProperty(ref _slotEOption, value);
        }

        /// <summary>
        /// SlotAName and SlotBName are both null until the first Refresh, and only Refresh derives
        /// them from the options.
        /// </summary>
        private string _slotAName;

        /// <summary> スロットAのオプション名 </summary>
        public string SlotAName
        {
            get => _slotAName;
            set => SetProperty(ref _slotAName, value);
        }

        private string _slotBName;

        /// <summary> スロットBのオプション名 </summary>
        public string SlotBName
        {
            get => _slotBName;
            set => SetProperty(ref _slotBName, value);
        }

        private bool _has4KOption;

        /// <summary> 4Kオプション </summary>
        public bool Has4KOption
        {
            get => _has4KOption;
            set => SetProperty(ref _has4KOption, value);
        }

        private bool _hasUdcOption;

        /// <summary> UDCオプション </summary>
        public bool HasUdcOption
        {
            get => _hasUdcOption;
            set => SetProperty(ref _hasUdcOption, value);
        }

        private bool _hasFrcOption;

        /// <summary> FRCオプション </summary>
        public bool HasFrcOption
        {
            get => _hasFrcOption;
            set => SetProperty(ref _hasFrcOption, value);
        }

        private bool _hasAhdrOption;

        /// <summary> AHDRオプション </summary>
        public bool HasAhdrOption
        {
            get => _hasAhdrOption;
            set => SetProperty(ref _hasAhdrOption, value);
        }

        private bool _hasAhdr2Option;

        /// <summary> AHDR2オプション </summary>
        public bool HasAhdr2Option
        {
            get => _hasAhdr2Option;
            set => SetProperty(ref _hasAhdr2Option, value);
        }

        private bool _hasPsOption;

        /// <summary> 電源オプション </summary>
        public bool HasPsOption
        {
            get => _hasPsOption;
            set => SetProperty(ref _hasPsOption, value);
        }

        /// <summary>
        /// The fan and DC power values are kept as the unit's FanStatus and DcPower values; no
        /// alarm or summary is derived from them here.
        /// </summary>
        private FanStatus _fan1;

        /// <summary> ファン1 </summary>
        public FanStatus Fan1
        {
            get => _fan1;
            set => SetProperty(ref _fan1, value);
        }

        private FanStatus _fan2;

        /// <summary> ファン2 </summary>
        public FanStatus Fan2
        {
            get => _fan2;
            set => SetProperty(ref _fan2, value);
        }

        private FanStatus _fan3;

        /// <summary> ファン3 </summary>
        public FanStatus Fan3
        {
            get => _fan3;
            set => SetProperty(ref _fan3, value);
        }

        private DcPower _dcPower1;

        /// <summary> 電源1 </summary>
        public DcPower DcPower1
        {
            get => _dcPower1;
            set => SetProperty(ref _dcPower1, value);
        }

        private DcPower _dcPower2;

        /// <summary> 電源2 </summary>
        public DcPower DcPower2
        {
            get => _dcPower2;
            set => SetProperty(ref _dcPower2, value);
        }

        private int _serial;

        /// <summary> シリアル番号 </summary>
        public int Serial
        {
            get => _serial;
            set => SetProperty(ref _serial, value);
        }

        /// <summary>
        /// The version strings are null until the first Refresh and are then taken unchanged from
        /// the unit.
        /// </summary>
        private string _firm1Version;

        /// <summary> ファームウェア1のバージョン </summary>
        public string Firm1Version
        {
            get => _firm1Version;
            set => SetProperty(ref _firm1Version, value);
        }

        private string _firm2Version;

        /// <summary> ファームウェア2のバージョン </summary>
        public string Firm2Version
        {
            get => _firm2Version;
            set => SetProperty(ref _firm2Version, value);
        }

        private string _fpga1Version;

        /// <summary> FPGA1のバージョン </summary>
        public string Fpga1Version
        {
            get => _fpga1Version;
            set => SetProperty(ref _fpga1Version, value);
        }

        private string _fpga2Version;

        /// <summary> FPGA2のバージョン </summary>
        public string Fpga2Version
        {
            get => _fpga2Version;
            set => SetProperty(ref _fpga2Version, value);
        }

        private string _fpga3Version;

        /// <summary> FPGA3のバージョン </summary>
        public string Fpga3Version
        {
            get => _fpga3Version;
            set => SetProperty(ref _fpga3Version, value);
        }

        private int _fpga1Temperature;

        /// <summary> FPGA1の温度 </summary>
        public int Fpga1Temperature
        {
            get => _fpga1Temperature;
            set => SetProperty(ref _fpga1Temperature, value);
        }

        private int _fpga2Temperature;

        /// <summary> FPGA2の温度 </summary>
        public int Fpga2Temperature
        {
            get => _fpga2Temperature;
            set => SetProperty(ref _fpga2Temperature, value);
        }
    }
}
