/*
 * Reads identity, firmware, network, hardware health and lookup-table name data for the unit from
 * one native parameter block. Scalar properties dereference the pointer on every call. They
 * convert raw numbers to enums through Helper.Int32ToEnum or to bool through Convert.ToBoolean.
 * Strings are copied out with Helper.NativeToClrString up to a given length. SlotInfo and
 * StringArray views are created on first access and then reused, and the MAC list is a single list
 * refreshed in place.
 */
namespace FenveLia.Processor.Torriza
{
    using FenveLia.TORRIZA.Enums.Common;
    using FenveLia.TORRIZA.Enums.Status;
    using System;
    using System.Collections.Generic;

    public unsafe class UnitInformation
    {
        private CoreParameter core;

        private unsafe TORRIZA_PARAM_V2* param;

        /// <summary>
        /// Created on the first MacAddr read and reused afterwards; it holds eight entries.
        /// </summary>
        private IList<int> macAddr;

        /// <summary>
        /// Built lazily by the SlotAVersion, SlotBVersion and SlotCVersion getters and kept for
        /// later calls.
        /// </summary>
        private SlotInfo slotAVer;
        private SlotInfo slotBVer;
        private SlotInfo slotCVer;
        /// <summary>
        /// Each name list is built on first access by its getter and then returned unchanged on
        /// every later call.
        /// </summary>
        private StringArray gammaNames;
        private StringArray gamutNames;
        private StringArray gamma3DNames;
        private StringArray gamma3DNamesExp;
        private StringArray gammaNamesForSRLive;
        private StringArray gamma3DNamesForSRLive;

        internal UnitInformation(CoreParameter core, TORRIZA_PARAM_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public string CoreFirmVersion
        {
            get
            {
                // The second argument caps the copy: 32 here, 8 for ControlFirmVersion and 16 for
                // the build date, build time and Fpga2Mode. Each call makes a new string.
                return Helper.NativeToClrString(&param->FirmInfo.Core, 32);
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public string ControlFirmVersion
        {
            get
            {
                return Helper.NativeToClrString(&param->Version, 8);
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public string ControlFirmBuildDate
        {
            get
            {
                return Helper.NativeToClrString(&param->FirmInfo.Date, 16);
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public string ControlFirmBuildTime
        {
            get
            {
                return Helper.NativeToClrString(&param->FirmInfo.Time, 16);
            }
        }

        public string Fpga1Version
        {
            get
            {
                return Helper.NativeToClrString(&param->FirmInfo.FPGA1, 32);
            }
        }

        public string Fpga2Version
        {
            get
            {
                return Helper.NativeToClrString(&param->FirmInfo.FPGA2, 32);
            }
        }

        public string Fpga2Mode
        {
            get
            {
                return Helper.NativeToClrString(&param->FirmInfo.FPGA2Mode, 16);
            }
        }

        public string Fpga3Version
        {
            get
            {
                return Helper.NativeToClrString(&param->FirmInfo.FPGA3, 32);
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int Serial
        {
            get
            {
                // Joins the two native parts in decimal: Serial1 12 and Serial2 345 give 120345.
                // The parts stay distinct in the result only while Serial2 is below 10000.
                return param->UnitInfo.Serial1 * 10000 + param->UnitInfo.Serial2;
            }
        }

        public IList<int> MacAddr
        {
            get
            {
                // The first call builds the list with eight entries. Every call, including the
                // first, then rewrites all eight from native memory. The caller always gets the
                // same list holding current values, and any edits made to it are overwritten on
                // the next read.
                if (macAddr == null)
                {
                    macAddr = new List<int>();
                    for (int i = 0; i < 8; i++)
                    {
                        macAddr.Add(param->UnitInfo.MacAddr[i]);
                    }
                }
                for (int i = 0; i < 8; i++)
                {
                    macAddr[i] = param->UnitInfo.MacAddr[i];
                }
                return macAddr;
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int Fpga1Temperature
        {
            get
            {
                // Reads element 0 of HWSTATUS.Temperature; Fpga2Temperature reads element 1.
                return this.param->HWSTATUS.Temperature[0];
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int Fpga2Temperature
        {
            get
            {
                return this.param->HWSTATUS.Temperature[1];
            }
        }

        public FanStatus Fan1
        {
            get
            {
                // Fan1 to Fan3 read FanStatus elements 0 to 2, and DcPower1 and DcPower2 read
                // DCPower elements 0 and 1.
                return Helper.Int32ToEnum<FanStatus>(this.param->HWSTATUS.FanStatus[0]);
            }
        }

        public FanStatus Fan2
        {
            get
            {
                return Helper.Int32ToEnum<FanStatus>(this.param->HWSTATUS.FanStatus[1]);
            }
        }

        public FanStatus Fan3
        {
            get
            {
                return Helper.Int32ToEnum<FanStatus>(this.param->HWSTATUS.FanStatus[2]);
            }
        }

        public DcPower DcPower1
        {
            get
            {
                return Helper.Int32ToEnum<DcPower>(this.param->HWSTATUS.DCPower[0]);
            }
        }

        public DcPower DcPower2
        {
            get
            {
                return Helper.Int32ToEnum<DcPower>(this.param->HWSTATUS.DCPower[1]);
            }
        }

        public SystemMode SystemMode
        {
            get
            {
                return Helper.Int32ToEnum<SystemMode>((int)this.param->UnitInfo.FA9600SystemMode);
            }
        }

        public SlotAOption SlotAOption
        {
            get
            {
                // Slots A to C take their option from the per-slot UnitInfo blocks; slots D and E
                // take it from HWSTATUS.SlotIDOption elements 0 and 1.
                return Helper.Int32ToEnum<SlotAOption>((int)this.param->UnitInfo.SlotAInfo.Option);
            }
        }

        public SlotBOption SlotBOption
        {
            get
            {
                return Helper.Int32ToEnum<SlotBOption>((int)this.param->UnitInfo.SlotBInfo.Option);
            }
        }

        public SlotCOption SlotCOption
        {
            get
            {
                return Helper.Int32ToEnum<SlotCOption>((int)this.param->UnitInfo.SlotCInfo.Option);
            }
        }

        public SlotDOption SlotDOption
        {
            get
            {
                return Helper.Int32ToEnum<SlotDOption>((int)this.param->HWSTATUS.SlotIDOption[0]);
            }
        }

        public SlotEOption SlotEOption
        {
            get
            {
                return Helper.Int32ToEnum<SlotEOption>((int)this.param->HWSTATUS.SlotIDOption[1]);
            }
        }

        public SlotInfo SlotAVersion
        {
            get
            {
                // Wraps the same SlotAInfo block whose Option field SlotAOption reads; it is
                // created once, then reused.
                if (slotAVer == null) slotAVer = new SlotInfo(core, &param->UnitInfo.SlotAInfo);
                return this.slotAVer;
            }
        }

        public SlotInfo SlotBVersion
        {
            get
            {
                if (slotBVer == null) slotBVer = new SlotInfo(core, &param->UnitInfo.SlotBInfo);
                return this.slotBVer;
            }
        }

        public SlotInfo SlotCVersion
        {
            get
            {
                if (slotCVer == null) slotCVer = new SlotInfo(core, &param->UnitInfo.SlotCInfo);
                return this.slotCVer;
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int IpAddress
        {
            get
            {
                // Returned as the raw native int, with no byte order conversion or formatting;
                // Subnet and Gateway behave the same way.
                return this.param->UnitInfo.IpAddr;
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int Subnet
        {
            get
            {
                return this.param->UnitInfo.Subnet;
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int Gateway
        {
            get
            {
                return this.param->UnitInfo.Gateway;
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int PortNumber
        {
            get
            {
                return this.param->UnitInfo.PortNo;
            }
        }

        public bool InstalledAdvancedHdr
        {
            get
            {
                // A nonzero value means installed. This reads element 0, and InstalledAdvancedHdr2
                // reads element 2 of the same array.
                return Convert.ToBoolean(this.param->HWSTATUS.InstalledAdvancedHDR[0]);
            }
        }

        public bool InstalledAdvancedHdr2
        {
            get
            {
                return Convert.ToBoolean(this.param->HWSTATUS.InstalledAdvancedHDR[2]);
            }
        }

        public bool InstalledUpDownConvertor
        {
            get
            {
                // InstalledUDC, InstalledUHD and InstalledPS are single fields, read without an
                // index.
                return Convert.ToBoolean(this.param->HWSTATUS.InstalledUDC);
            }
        }

        public bool InstalledFrameRateConvertor
        {
            get
            {
                // Constant false; no native field is read.
                return false;
            }
        }

        public bool InstalledUltraHd
        {
            get
            {
                return Convert.ToBoolean(this.param->HWSTATUS.InstalledUHD);
            }
        }

        public bool InstalledPS
        {
            get
            {
                return Convert.ToBoolean(this.param->HWSTATUS.InstalledPS);
            }
        }

        public StringArray GammaNames
        {
            get
            {
                // The gamma and gamut lists start at the Name field of the first entry of their
                // native arrays and get true as the last argument. Each object is built once.
                if (gammaNames == null) gammaNames = new StringArray(core, &param->GammaLUTNames[0].Name[0], 16, 10, true);
                return this.gammaNames;
            }
        }

        public StringArray GamutNames
        {
            get
            {
                if (gamutNames == null) gamutNames = new StringArray(core, &param->GamutLUTNames[0].Name[0], 16, 5, true);
                return this.gamutNames;
            }
        }

        public StringArray Gamma3DNames
        {
            get
            {
                // The 3D lists pass 32 as the third argument, where the gamma and gamut lists pass
                // 16.
                if (gamma3DNames == null) gamma3DNames = new StringArray(core, &param->Gamma3DLUTNames[0].Name[0], 32, 10, true);
                return this.gamma3DNames;
            }
        }

        public StringArray Gamma3DNamesExp
        {
            get
            {
                if (gamma3DNamesExp == null) gamma3DNamesExp = new StringArray(core, &param->Gamma3DLUTNamesExp[0].Name[0], 32, 10, true);
                return this.gamma3DNamesExp;
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int GammaListLength
        {
            get
            {
                // Read live from the native block on each call; nothing in this class ties it to
                // the Count of GammaNames.
                return this.param->GammaLUTListLength;
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int Gamma3DListLength
        {
            get
            {
                return this.param->Gamma3DLUTListLength;
            }
        }

        public ThermalStatus Thermal
        {
            get
            {
                // ThermalStatus comes from UnitInfo rather than from HWSTATUS, where the fan and
                // power states are read.
                return Helper.Int32ToEnum<ThermalStatus>(this.param->UnitInfo.Thermal);
            }
        }
    }
}
