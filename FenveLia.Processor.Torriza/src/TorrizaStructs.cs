/*
 * Declares the memory layout of the unit's parameter block so that settings and status can be
 * reached through pointers into TORRIZA_PARAM_V2. Explicit structs pin each named field to a byte
 * offset. Sequential Pack = 2 structs lay shorts back to back with no padding, so declaration
 * order is memory order. Empty structs with only a Size reserve their bytes. Changing any size,
 * offset or field order moves every parameter number that follows it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FenveLia.Processor.Torriza
{
    // The unit's parameter block (36690 words) as the code reads it. A field's word offset from the
    // start of TORRIZA_PARAM_V2 is the parameter number sent on the wire. Areas that the code
    // reaches only by raw offsets (see the comments) hold no named field; structs that the code
    // reads only by raw offsets have a size and no fields. Offsets are bytes.

    [InlineArray(2)] internal struct Array2<T> where T : unmanaged { private T e; }
    /// <summary>
    /// Each InlineArray(n) struct repeats its single field n times with no gap and is indexed like
    /// an array, so ArrayN&lt;T&gt; takes n * sizeof(T) bytes; for example,
    /// Array100&lt;TORRIZA_EVENT_NAME_V2&gt; spans 1600 bytes, from 2526 to 4126, where
    /// GammaLUTNames starts.
    /// </summary>
    [InlineArray(4)] internal struct Array4<T> where T : unmanaged { private T e; }
    [InlineArray(5)] internal struct Array5<T> where T : unmanaged { private T e; }
    [InlineArray(10)] internal struct Array10<T> where T : unmanaged { private T e; }
    [InlineArray(18)] internal struct Array18<T> where T : unmanaged { private T e; }
    [InlineArray(32)] internal struct Array32<T> where T : unmanaged { private T e; }
    [InlineArray(100)] internal struct Array100<T> where T : unmanaged { private T e; }

    #region PARAM

    /// <summary>
    /// Raw words used by the code (bytes): 282-285 bypass, 1942-1947 output source, 2014 input UHD
    /// link, 2034-2037 output UHD link, 2046-2077 GUI event load, 2318-2381 HDMI control in/out,
    /// 2382-2445 HDMI metadata, 2446-2525 GUI event load V2, 8192 video common, 8198 + k*2754
    /// control (conv at +256, frame delay at +1216), 16384 audio, 32770-32789, 33028-33031, 33036,
    /// 33792-33877 option AES, 34304/38912 analog slot B/C, 34816 MADI, 35328 Dante,
    /// 49200-49219 delay and Dolby E triggers, 54612-54655 delay and Dolby E status.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 73380)]
    internal unsafe struct TORRIZA_PARAM_V2
    {
        /// <summary>Version text (8 characters) over the first words of the system block.</summary>
        [FieldOffset(0)] public sbyte Version;
        [FieldOffset(0)] public TORRIZA_SYSTEM_V2 system;
        [FieldOffset(54)] public fixed sbyte MNAME[16];
        [FieldOffset(70)] public fixed sbyte FN_LABEL[32];
        /// <summary>
        /// The parameter number is the byte offset halved: REMOTE at byte 102 is parameter 51, and
        /// MODESEL at 104 is parameter 52.
        /// </summary>
        [FieldOffset(102)] public short REMOTE;
        [FieldOffset(104)] public short MODESEL;
        [FieldOffset(106)] public short FDELAY;
        [FieldOffset(108)] public short LTC_OUT_SEL;
        /// <summary>
        /// These 32-bit values start on 2-byte boundaries, which explicit layout allows. Each spans
        /// two words, so TCP_IPaddr covers parameters 55 and 56, and TCP_Subnet covers 57 and 58.
        /// </summary>
        [FieldOffset(110)] public uint TCP_IPaddr;
        [FieldOffset(114)] public uint TCP_Subnet;
        [FieldOffset(118)] public uint TCP_Gateway;
        [FieldOffset(122)] public short PORT;
        [FieldOffset(124)] public short StartupEvent;
        [FieldOffset(126)] public short EventSavePermission;
        [FieldOffset(128)] public short GammaLUTListLength;
        [FieldOffset(130)] public short Gamma3DLUTListLength;
        /// <summary>
        /// AudioOutDelay's eight words end at 148; the bytes from there to FirmInfo at 286 hold no
        /// named field.
        /// </summary>
        [FieldOffset(132)] public TORRIZA_AUDIO_OUT_DELAY_V2 AudioOutDelay;
        /// <summary>
        /// FirmInfo (176 bytes) and UnitInfo (332 bytes) sit back to back: 286 + 176 = 462 and 462
        /// + 332 = 794, where HWSTATUS starts.
        /// </summary>
        [FieldOffset(286)] public TORRIZA_FIRM_INFO_V2 FirmInfo;
        [FieldOffset(462)] public TORRIZA_UNIT_INFO_V2 UnitInfo;
        /// <summary>
        /// HWSTATUS takes 15 words and ends at 824; the raw areas listed in the summary lie between
        /// there and EventNames at 2526.
        /// </summary>
        [FieldOffset(794)] public TORRIZA_HW_STATUS_V2 HWSTATUS;
        [FieldOffset(2526)] public Array100<TORRIZA_EVENT_NAME_V2> EventNames;
        /// <summary>
        /// The name tables follow one another without gaps: 10 x 16 bytes end at 4286, 5 x 16 at
        /// 4366, and two runs of 10 x 32 end at 4686 and 5006.
        /// </summary>
        [FieldOffset(4126)] public Array10<TORRIZA_NAME16_V2> GammaLUTNames;
        [FieldOffset(4286)] public Array5<TORRIZA_NAME16_V2> GamutLUTNames;
        [FieldOffset(4366)] public Array10<TORRIZA_NAME32_V2> Gamma3DLUTNames;
        [FieldOffset(4686)] public Array10<TORRIZA_NAME32_V2> Gamma3DLUTNamesExp;
        /// <summary>
        /// OPTION_SLOT_A (6 bytes) and TRIGGER (42 bytes) end at 5054; VIDEO_COMMON starts at 8192,
        /// which is parameter 4096.
        /// </summary>
        [FieldOffset(5006)] public TORRIZA_CTL_SLOT_A_V2 OPTION_SLOT_A;
        [FieldOffset(5012)] public TORRIZA_TRIGGER_V2 TRIGGER;
        [FieldOffset(8192)] public TORRIZA_VIDEO_COMMON_V2 VIDEO_COMMON;
        /// <summary>
        /// Channel blocks are 2754 bytes apart: CONTROL1 is at 8198 (parameter 4099) and CONTROL2
        /// is at 8198 + 2754 = 10952 (parameter 5476).
        /// </summary>
        [FieldOffset(8198)] public TORRIZA_CONTROL_V2 CONTROL1;
        [FieldOffset(10952)] public TORRIZA_CONTROL_V2 CONTROL2;
        /// <summary>
        /// AUDIO spans 16384 to 19602 (3218 bytes); STATUS follows at 19604 and runs 13008 bytes,
        /// to 32612.
        /// </summary>
        [FieldOffset(16384)] public TORRIZA_AUDIO_V2 AUDIO;
        [FieldOffset(19604)] public TORRIZA_STATUS_V2 STATUS;
        /// <summary>
        /// Both analog slots share one layout; slot B at 34304 is parameter 17152 and slot C at
        /// 38912 is parameter 19456.
        /// </summary>
        [FieldOffset(34304)] public TORRIZA_96ANA_CTL_V2 ANA_SLOT_B;
        [FieldOffset(34816)] public TORRIZA_96MADI_CTL_V2 MADI;
        [FieldOffset(35328)] public TORRIZA_96DNT_CTL_V2 DANTE;
        [FieldOffset(38912)] public TORRIZA_96ANA_CTL_V2 ANA_SLOT_C;
        /// <summary>
        /// ctrl is 9302 bytes, from 39024 to 48326, so its slot_bc records start at 39026 and
        /// 43634.
        /// </summary>
        [FieldOffset(39024)] public TORRIZA_CTL_V2 ctrl;
        /// <summary>
        /// 100 records of 64 bytes run from 54656 to 61056, inside the 73380-byte total of 36690
        /// words.
        /// </summary>
        [FieldOffset(54656)] public Array100<TORRIZA_NAME64_V2> LongEventNames;
    }

    /// <summary>
    /// With Pack = 2 and only short fields there is no padding, so each field is the next word:
    /// emb1Mode at 132 is parameter 66, and optionDanteMode at 146 is parameter 73.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_AUDIO_OUT_DELAY_V2
    {
        public short emb1Mode;
        public short emb2Mode;
        public short aesMode;
        public short optionAesMode;
        public short fs1Mode;
        public short fs2Mode;
        public short optionMadiMode;
        public short optionDanteMode;
    }

    /// <summary>Text fields; each member is the first character of its text.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 176)]
    internal struct TORRIZA_FIRM_INFO_V2
    {
        /// <summary>
        /// The spacing gives Core 32 bytes, Date and Time 16 each, FPGA1 and FPGA2 32 each,
        /// FPGA2Mode 16, and FPGA3 the last 32 bytes up to 176.
        /// </summary>
        [FieldOffset(0)] public sbyte Core;
        [FieldOffset(32)] public sbyte Date;
        [FieldOffset(48)] public sbyte Time;
        [FieldOffset(64)] public sbyte FPGA1;
        [FieldOffset(96)] public sbyte FPGA2;
        [FieldOffset(128)] public sbyte FPGA2Mode;
        [FieldOffset(144)] public sbyte FPGA3;
    }

    [StructLayout(LayoutKind.Explicit, Size = 332)]
    internal unsafe struct TORRIZA_UNIT_INFO_V2
    {
        [FieldOffset(0)] public short Serial1;
        [FieldOffset(2)] public short Serial2;
        /// <summary>
        /// Eight words, 16 bytes, from +4 to +20.
        /// </summary>
        [FieldOffset(4)] public fixed short MacAddr[8];
        [FieldOffset(20)] public short FA9600SystemMode;
        /// <summary>
        /// Three 98-byte slot records sit back to back at +22, +120 and +218, so the network values
        /// begin at +316.
        /// </summary>
        [FieldOffset(22)] public TORRIZA_SLOT_INFO_V2 SlotAInfo;
        [FieldOffset(120)] public TORRIZA_SLOT_INFO_V2 SlotBInfo;
        [FieldOffset(218)] public TORRIZA_SLOT_INFO_V2 SlotCInfo;
        /// <summary>
        /// IpAddr, Subnet and Gateway are 32-bit values 4 bytes apart from +316; PortNo and Thermal
        /// fill the last four bytes, up to 332.
        /// </summary>
        [FieldOffset(316)] public int IpAddr;
        [FieldOffset(320)] public int Subnet;
        [FieldOffset(324)] public int Gateway;
        [FieldOffset(328)] public short PortNo;
        [FieldOffset(330)] public short Thermal;
    }

    /// <summary>Option word, then three 32-character texts at +2, +34 and +66.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 98)]
    internal struct TORRIZA_SLOT_INFO_V2
    {
        /// <summary>
        /// The option word plus three 32-character texts (2 + 96 bytes) give the 98-byte size.
        /// </summary>
        [FieldOffset(0)] public short Option;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal unsafe struct TORRIZA_HW_STATUS_V2
    {
        /// <summary>
        /// Fixed buffers lay their elements out consecutively: Temperature at +0 and +2, FanStatus
        /// at +4..+9, DCPower at +10..+13, SlotIDOption at +14..+17, InstalledAdvancedHDR at
        /// +18..+23, and the three single words at +24, +26 and +28.
        /// </summary>
        public fixed short Temperature[2];
        public fixed short FanStatus[3];
        public fixed short DCPower[2];
        public fixed short SlotIDOption[2];
        public fixed short InstalledAdvancedHDR[3];
        public short InstalledUDC;
        public short InstalledUHD;
        public short InstalledPS;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct TORRIZA_EVENT_NAME_V2
    {
        /// <summary>
        /// Only the first byte is named; the Size of 16 keeps the 100 names 16 bytes apart.
        /// </summary>
        [FieldOffset(0)] public sbyte Name1;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal unsafe struct TORRIZA_NAME16_V2
    {
        /// <summary>
        /// With Pack = 2, the struct size equals the buffer length (16, 32 or 64 bytes), so each
        /// name table's stride is that length.
        /// </summary>
        public fixed sbyte Name[16];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal unsafe struct TORRIZA_NAME32_V2
    {
        public fixed sbyte Name[32];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal unsafe struct TORRIZA_NAME64_V2
    {
        public fixed sbyte Name[64];
    }

    /// <summary>Event triggers k = 0, 1 use element k * 4 of each format selection.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal unsafe struct TORRIZA_SYSTEM_V2
    {
        /// <summary>
        /// The four 5-word selections take +0..+39, audio_format_sel takes +40..+43 and
        /// GpiOperationLock takes +44, for 46 bytes. Trigger k = 1 reads element 4, the last of the
        /// five.
        /// </summary>
        public fixed short sd_sel[5];
        public fixed short s720p_sel[5];
        public fixed short s1080_sel[5];
        public fixed short s2160_sel[5];
        public fixed short audio_format_sel[2];
        public short GpiOperationLock;
    }

    /// <summary>Words +0..+11: input format error resets (Status).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 42)]
    internal unsafe struct TORRIZA_TRIGGER_V2
    {
        /// <summary>
        /// AudioPhaseReset's two words at +12 and +14 follow the twelve reset bytes; restart_dant
        /// is at +16.
        /// </summary>
        [FieldOffset(12)] public fixed short AudioPhaseReset[2];
        [FieldOffset(16)] public short restart_dant;
        /// <summary>
        /// Two 8-byte timecode trigger records at +18 and +26 end where SFPC4_TRSErrorReset's four
        /// words begin at +34; these run to the 42-byte end.
        /// </summary>
        [FieldOffset(18)] public Array2<TORRIZA_TCG_TRIGGER_V2> V;
        [FieldOffset(34)] public fixed short SFPC4_TRSErrorReset[4];
    }

    /// <summary>Index 0 = LTC, 1 = VITC.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal unsafe struct TORRIZA_TCG_TRIGGER_V2
    {
        /// <summary>
        /// RESET occupies +0..+3 and PRESET occupies +4..+7, each indexed by the same source
        /// number.
        /// </summary>
        public fixed short RESET[2];
        public fixed short PRESET[2];
    }

    [StructLayout(LayoutKind.Explicit, Size = 6)]
    internal struct TORRIZA_CTL_SLOT_A_V2
    {
        [FieldOffset(0)] public FA96SFPC4_CTRL SFPC4Ctrl;
    }

    /// <summary>Words +0, +2: output sources.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 6)]
    internal struct FA96SFPC4_CTRL
    {
        [FieldOffset(4)] public short SFPC4_OutUhdLink;
    }

    [StructLayout(LayoutKind.Explicit, Size = 9302)]
    internal struct TORRIZA_CTL_V2
    {
        /// <summary>
        /// slot_u is a single word at +0. The two 4608-byte slot_bc records at +2 and +4610 end at
        /// 9218, where slot_e's 84 bytes complete the 9302.
        /// </summary>
        [FieldOffset(0)] public TORRIZA_CTL_SLOT_V2 slot_u;
        [FieldOffset(2)] public Array2<TORRIZA_CTL_SLOT_BC_V2> slot_bc;
        [FieldOffset(9218)] public TORRIZA_CTL_SLOT_E_V2 slot_e;
    }

    /// <summary>
    /// A single word; its Size alone makes slot_bc start at +2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 2)]
    internal struct TORRIZA_CTL_SLOT_V2 { }

    /// <summary>Inputs: function +4i, level +4i+2; outputs +40+4i / +42+4i; polarity +80+2i.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4608)]
    internal struct TORRIZA_CTL_SLOT_BC_V2 { }

    /// <summary>Directions +0..+13, inputs +14.., outputs +42.., polarity +70..+83.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 84)]
    internal struct TORRIZA_CTL_SLOT_E_V2 { }

    #endregion

    #region Video control

    /// <summary>
    /// Three words at 8192, 8194 and 8196 (parameters 4096 to 4098) end where CONTROL1 begins.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_VIDEO_COMMON_V2
    {
        public short GENLOCK_OUT_SEL;
        public short SIM_MOD_ENA;
        public short SIM_MOD_VAL;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_HDMI_CTRL_V2
    {
        public short Hdmi_Mode;
        public short HdmiColorSpace;
        public short HdmiRGBRange;
        public short HdmiColorimetry;
    }

    /// <summary>Each primary's x word is followed by its y word.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_HDMI_METADATA_OUTPUT
    {
        /// <summary>
        /// The 17 words make 34 bytes, which is exactly the span from hdr_meta_out at 4742 to
        /// tc_stat at 4776 in the status block.
        /// </summary>
        public short HdmiMetaOut;
        public short HdmiMeta_Overwrite;
        public short HdmiMetaEotf;
        public short HdmiMetaGamut;
        public ushort HdmiMetaRedPrimary_x;
        public ushort HdmiMetaRedPrimary_y;
        public ushort HdmiMetaGreenPrimary_x;
        public ushort HdmiMetaGreenPrimary_y;
        public ushort HdmiMetaBluePrimary_x;
        public ushort HdmiMetaBluePrimary_y;
        public ushort HdmiMetaWhitePoint_x;
        public ushort HdmiMetaWhitePoint_y;
        public ushort HdmiMetaDisplayLumiMax;
        public ushort HdmiMetaDisplayLumiMin;
        public ushort HdmiMetaMaxCLL;
        public ushort HdmiMetaMaxFALL;
        public short HdmiMetaGamutSelect;
    }

    /// <summary>One video channel; the converter sits at +256 and the frame delay at +1216.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 2754)]
    internal struct TORRIZA_CONTROL_V2
    {
        /// <summary>
        /// The members sit back to back: Common is 50 bytes, three 28-byte colour-correction
        /// records run to 134, Knee's 22 bytes run to 156, Video_Clip's 8 bytes run to 164, and
        /// Dynamic_Range's 50 bytes run to 214.
        /// </summary>
        [FieldOffset(0)] public TORRIZA_CC_PARAM_V2 Common;
        [FieldOffset(50)] public TORRIZA_COLOR_CORRECTION_V2 Hsl1;
        [FieldOffset(78)] public TORRIZA_COLOR_CORRECTION_V2 Hsl_Light;
        [FieldOffset(106)] public TORRIZA_COLOR_CORRECTION_V2 Hsl_Diff;
        [FieldOffset(134)] public TORRIZA_KNEE_CLIP_V2 Knee;
        [FieldOffset(156)] public TORRIZA_VIDEO_CLIP_V2 Video_Clip;
        [FieldOffset(164)] public TORRIZA_DRC_V2 Dynamic_Range;
        [FieldOffset(214)] public TORRIZA_AREA_MARKER_V2 Area_Marker;
        [FieldOffset(220)] public TORRIZA_COLOR_SPACE_V2 Color_Space;
        [FieldOffset(224)] public TORRIZA_TEST_COLOR_V2 Test_Col;
        /// <summary>
        /// SyncCtrl takes 28 bytes and ends at 254; the word at 254 has no name, and CONV starts at
        /// 256.
        /// </summary>
        [FieldOffset(226)] public TORRIZA_SYNC_CTRL_V2 SyncCtrl;
        [FieldOffset(256)] public TORRIZA_CONV_V2 CONV;
        /// <summary>
        /// FRAME_DELAY is 10 bytes. The ancillary records follow up to 1314, and the 18 one-word
        /// masks end at 1350; the remaining bytes of the 2754 hold no named field.
        /// </summary>
        [FieldOffset(1216)] public TORRIZA_FRAME_DELAY_V2 FRAME_DELAY;
        [FieldOffset(1226)] public TORRIZA_ANC_H_MUX_V2 HM;
        [FieldOffset(1248)] public TORRIZA_ANC_H_DEMUX_V2 HD;
        [FieldOffset(1284)] public TORRIZA_ANC_V_MUX_V2 VM;
        [FieldOffset(1310)] public TORRIZA_ANC_V_DEMUX_V2 VD;
        [FieldOffset(1314)] public Array18<TORRIZA_LINE_MASK_V2> MASK;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_COLOR_SPACE_V2
    {
        public short Input;
        public short Output;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_TEST_COLOR_V2
    {
        public short Test;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal unsafe struct TORRIZA_SYNC_CTRL_V2
    {
        public short Mode;
        public short InputSource;
        public short LossMode;
        public short LossColorMode;
        public short FormatDetectMode;
        public short FreezeMode;
        /// <summary>
        /// HPhase and VPhase are one-element buffers, single words at +12 and +14; InFormat follows
        /// at +16 and FreezeEn at +26.
        /// </summary>
        public fixed short HPhase[1];
        public fixed short VPhase[1];
        public TORRIZA_SYNC_FORMAT_V2 InFormat;
        public short FreezeEn;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_SYNC_FORMAT_V2
    {
        /// <summary>
        /// This order (standard, frame rate, division, structure, size) differs from
        /// TORRIZA_STATUS_FORMAT_V2, so the two records cannot be copied field by field by
        /// position.
        /// </summary>
        public short Standard;
        public short FrameRate;
        public short Division;
        public short MappingStructure;
        public short HorizontalSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_LINE_MASK_V2
    {
        public ushort W;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_CC_PARAM_V2
    {
        /// <summary>
        /// Five words come first, then the TORRIZA_PROC_AMP_V2 records Pre and Post (16 bytes each)
        /// at +10 and +26, then four sepia words at +42..+48, making 50 bytes in all.
        /// </summary>
        public short Source;
        public short Common;
        public short Switch;
        public short Split_Mode;
        public short Sepia_GC;
        public TORRIZA_PROC_AMP_V2 Pre;
        public TORRIZA_PROC_AMP_V2 Post;
        public short Sepia_Level;
        public short Sepia_GP;
        public short Sepia_GR;
        public short Sepia_Cntr;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_PROC_AMP_V2
    {
        public short Video;
        public short Y;
        public short C;
        public short White;
        public short S_Black;
        public short Hue;
        public short Black_Ofst;
        public short W_Y;
    }

    /// <summary>White +0, black +8, gamma +0x10 (colour records), gamma range +0x18, curve +0x1a.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct TORRIZA_COLOR_CORRECTION_V2 { }

    /// <summary>R, G, B, offset.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TORRIZA_CC_PARAM_COLOR_V2 { }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_KNEE_CLIP_V2
    {
        public short White_Enb;
        public short Black_Enb;
        public short Satu_Enb;
        public short KneeSlope;
        public short KneePoint;
        public short White_Level;
        public short Black_Level;
        public short Satu_Level;
        public short Satu_Thr;
        public short Clip_Mode;
        public short Sony_Knee;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_VIDEO_CLIP_V2
    {
        public short Enb;
        public ushort White;
        public ushort Black;
        public ushort Chroma;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_DRC_V2
    {
        /// <summary>
        /// Seventeen words (+0..+33) are followed by two 8-byte TORRIZA_OOTF_V2 records at +34 and
        /// +42, giving the 50 bytes up to Area_Marker.
        /// </summary>
        public short Mode_DRC_UP;
        public short Range;
        public short IO_Input;
        public short IO_Output;
        public short Gamma_Curve;
        public short Digital;
        public short SR_In;
        public short SR_Out;
        public short Ootf;
        public short Ootf_SW;
        public short Up_Ootf_Adjust;
        public short HDR_Look;
        public short HDR_Dark;
        public short Gain_SW;
        public ushort Gain_Boost_SW;
        public ushort DRC_Gain;
        public ushort SDR_Gain;
        public TORRIZA_OOTF_V2 Ootf_At_EOTF;
        public TORRIZA_OOTF_V2 Ootf_At_OETF;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_OOTF_V2
    {
        public short mode;
        public short system_gamma;
        public short display_peak;
        public short display_black;
    }

    /// <summary>Display, colour, blink.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 6)]
    internal struct TORRIZA_AREA_MARKER_V2 { }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_ANC_H_MUX_V2
    {
        public short MODE;
        public short PAYLOAD;
        public short DVITC;
        public short VITC;
        public short LTC;
        public short WCG;
        public short HDR;
        public short VPMODE;
        public short VPCSDR;
        public short VPSMPTE;
        public short VPARIB;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_ANC_H_DEMUX_V2
    {
        /// <summary>
        /// VITC comes first, then LTC, 18 bytes each, filling 1248 to 1284.
        /// </summary>
        public TORRIZA_TCG_V2 VITC;
        public TORRIZA_TCG_V2 LTC;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_TCG_V2
    {
        /// <summary>
        /// SRC, BLACK and RUNGEN are followed by separate words for HH, MM, SS and FF at +6..+12,
        /// then DF and FRMPHS.
        /// </summary>
        public short SRC;
        public short BLACK;
        public short RUNGEN;
        public short HH;
        public short MM;
        public short SS;
        public short FF;
        public short DF;
        public short FRMPHS;
    }

    /// <summary>Mode +0, words +2..+10, user packet lines +12..+25.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 26)]
    internal struct TORRIZA_ANC_V_MUX_V2 { }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_ANC_V_DEMUX_V2
    {
        public short DID;
        public short SDID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_CONV_V2
    {
        /// <summary>
        /// 35 words run from frame_delay at +0 to scl_v_pos at +68, followed by enhance records at
        /// +70 and +78 and anti-alias records at +86 and +92, ending at +98. In CONTROL1,
        /// frame_delay sits at byte 8454, which is parameter 4227.
        /// </summary>
        public short frame_delay;
        public short mode;
        public short standard;
        public short frame_rate;
        public short division;
        public short level;
        public short h_size;
        public short no_ma;
        public short ext_dly;
        public short h_aa;
        public short v_aa;
        public short int_with_udc;
        public short edge_level;
        public short narrow_mdt;
        public short wide_mdt;
        public short sd_aspect;
        public short hd_aspect;
        public short sd_input_aspect;
        public short scl_mode;
        public short scl_h_size;
        public short scl_v_size;
        public short scl_c_left;
        public short scl_c_right;
        public short scl_c_top;
        public short scl_c_bottom;
        public short noise_filter_en;
        public short nr_level;
        public short nf_level_g;
        public short nf_level_b;
        public short band_fit;
        public short conv_src;
        public short adj_h;
        public short adj_v;
        public short scl_h_pos;
        public short scl_v_pos;
        public TORRIZA_ENHANCE_V2 e_h;
        public TORRIZA_ENHANCE_V2 e_v;
        public TORRIZA_ANTIALIAS_V2 aaa_h;
        public TORRIZA_ANTIALIAS_V2 aaa_v;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_ENHANCE_V2
    {
        public short en;
        public short lf_level;
        public short mf_level;
        public short hf_level;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_ANTIALIAS_V2
    {
        public short H_MODE;
        public short H_FREQ;
        public short H_LVL;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_FRAME_DELAY_V2
    {
        /// <summary>
        /// At channel offset +1216, CONTROL1's select is at byte 9414 (parameter 4707) and adj_v is
        /// at 9422 (parameter 4711).
        /// </summary>
        public short select;
        public short delay_mode;
        public short delay;
        public short adj_h;
        public short adj_v;
    }

    #endregion

    #region Audio control

    /// <summary>
    /// Raw (bytes): demux +16i, mux +32+4k, polarity +100.., AES +228..+255, source select +256,
    /// SRC +272, mono sum +336, downmix +400/+432, mapping +464, gain items +1072, delay items
    /// +2096, Dolby E +2256.., test signal +3120, system +3184..+3197, HDMI out enable +3216.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 3218)]
    internal struct TORRIZA_AUDIO_V2 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TORRIZA_AUDIO_DEMUX_V2 { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct TORRIZA_AUDIO_MUX_V2 { }

    [StructLayout(LayoutKind.Sequential, Size = 18)]
    internal struct TORRIZA_AUDIO_DOWNMIX_V2 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TORRIZA_AUDIO_TESTSIG_V2 { }

    /// <summary>Master +0, channels +2..+33, mute +34.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    internal struct TORRIZA_AUDIO_GAIN_ITEM_V2 { }

    /// <summary>Master +0, channels +2..+33, adjust select +34, auto tracking +36.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct TORRIZA_AUDIO_DELAY_ITEM_V2 { }

    /// <summary>Levels +0..+15, polarity +16, mapping +24, gain items +32/+68, impedance +106/+108.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 110)]
    internal struct TORRIZA_96ANA_CTL_V2 { }

    /// <summary>Mapping +0..+63, gain items +64/+100, mode +138, channel select +140.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 142)]
    internal struct TORRIZA_96MADI_CTL_V2 { }

    /// <summary>Mapping +0..+63, gain items +64/+100, transmit clock +138.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 140)]
    internal struct TORRIZA_96DNT_CTL_V2 { }

    /// <summary>Status, selected channel, line.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 6)]
    internal struct TORRIZA_V2_DOLBY_ALIGN_STAT { }

    #endregion

    #region Status

    /// <summary>
    /// Raw (bytes): formats 690-757, 878-977, 1808-1975, 2068-2147, 3576-3743; audio input and
    /// output status 1076-1363, 1984-2015, 2172-2188, 8184-8215, 12834-12961; phase 2190-2317;
    /// ATC 1728-1791; output timecodes 1792-1807; delay spans 8264, 10312, 12636-12705, 12994;
    /// MADI 12312-12571.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 13008)]
    internal struct TORRIZA_STATUS_V2
    {
        /// <summary>
        /// M01 takes 952 bytes, from 3744 to 4696, and each later member follows the previous one
        /// with no gap. In absolute terms, M01 starts at byte 19604 + 3744 = 23348, which is
        /// parameter 11674.
        /// </summary>
        [FieldOffset(3744)] public FA96SFPC4_STAT M01;
        [FieldOffset(4696)] public TORRIZA_96DNT_STAT_V2 M02;
        [FieldOffset(4698)] public TORRIZA_STATUS_HDMI_V2 in_hdmi;
        [FieldOffset(4706)] public TORRIZA_STATUS_HDMI_V2 out_hdmi;
        [FieldOffset(4714)] public TORRIZA_STATUS_HDMI_METADATA_INPUT hdr_meta_in;
        [FieldOffset(4742)] public TORRIZA_HDMI_METADATA_OUTPUT hdr_meta_out;
        [FieldOffset(4776)] public TORRIZA_TC_STAT_V2 tc_stat;
        [FieldOffset(4782)] public Array2<TORRIZA_DR_STAT> Dynamic_Range;
        /// <summary>
        /// 32 entries of 6 bytes make 192 bytes, from 4790 to 4982.
        /// </summary>
        [FieldOffset(4790)] public TORRIZA_VANC_STAT_V2 VANC;
        /// <summary>
        /// Two groups of four one-byte entries fill 8 bytes, from 4982 to 4990, where AMODE starts;
        /// AMODE, DMIX and EMODE are then 4 bytes each, up to 5002.
        /// </summary>
        [FieldOffset(4982)] public Array2<Array4<TORRIZA_VMODE_V2>> VMODE;
        [FieldOffset(4990)] public Array2<TORRIZA_WORD_V2> AMODE;
        [FieldOffset(4994)] public Array2<TORRIZA_WORD_V2> DMIX;
        [FieldOffset(4998)] public Array2<TORRIZA_WORD_V2> EMODE;
        [FieldOffset(5002)] public TORRIZA_CPB_STAT_V2 CPB;
        [FieldOffset(5006)] public TORRIZA_CONV_STAT_V2 CONV;
        [FieldOffset(5074)] public TORRIZA_CONV2_STAT_V2 CONV2;
        [FieldOffset(5090)] public TORRIZA_SYNC_STAT_V2 SYNC;
        [FieldOffset(5198)] public TORRIZA_GEN_STAT_V2 GEN;
        [FieldOffset(5218)] public TORRIZA_STATUS_FORMAT_V2 REF;
        [FieldOffset(5238)] public TORRIZA_TOP_IO_STAT_V2 TOP_IO;
        /// <summary>
        /// Each record is 44 bytes (a 14-byte span, a 20-byte format and five words), so the pair
        /// spans 5250 to 5338.
        /// </summary>
        [FieldOffset(5250)] public Array2<TORRIZA_COMP2_STAT_V2> COMP2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_WORD_V2
    {
        public short W;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_VMODE_V2
    {
        /// <summary>
        /// A single byte; Pack = 2 adds no padding to it, so entries are one byte apart.
        /// </summary>
        public byte Value;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_VANC_V2
    {
        public ushort DID;
        public ushort SDID;
        public ushort L;
    }

    /// <summary>16 lines for each of the two channels.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_VANC_STAT_V2
    {
        private Array32<TORRIZA_VANC_V2> lines;

        public readonly TORRIZA_VANC_V2 this[int index, int line] => lines[index * 16 + line];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_CPB_STAT_V2
    {
        /// <summary>
        /// Two one-word records, 4 bytes, from 5002 to 5006.
        /// </summary>
        public Array2<TORRIZA_CPB_OUT_V2> cOut2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_CPB_OUT_V2
    {
        public short TotalGain;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_CONV_STAT_V2
    {
        /// <summary>
        /// Two 20-byte formats followed by two 14-byte spans make 68 bytes, from 5006 to 5074.
        /// </summary>
        public Array2<TORRIZA_STATUS_FORMAT_V2> OutFmt;
        public Array2<TORRIZA_V2_TIME_SPAN> Conv;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal unsafe struct TORRIZA_CONV2_STAT_V2
    {
        /// <summary>
        /// Four two-word buffers, 16 bytes, from 5074 to 5090.
        /// </summary>
        public fixed short PositionHMux[2];
        public fixed short PositionVMux[2];
        public fixed short CropHMux[2];
        public fixed short CropVMux[2];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_SYNC_STAT_V2
    {
        /// <summary>
        /// The spans come first (28 bytes), then the input and output formats (40 bytes each),
        /// making 108 bytes in all.
        /// </summary>
        public Array2<TORRIZA_V2_TIME_SPAN> SyncDelay;
        public Array2<TORRIZA_STATUS_FORMAT_V2> InFmt;
        public Array2<TORRIZA_STATUS_FORMAT_V2> OutFmt;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_GEN_STAT_V2
    {
        /// <summary>
        /// One 20-byte format; GEN and REF together fill 5198 to 5238.
        /// </summary>
        public TORRIZA_STATUS_FORMAT_V2 GL;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal unsafe struct TORRIZA_TOP_IO_STAT_V2
    {
        /// <summary>
        /// Three two-word buffers, 12 bytes, from 5238 to 5250.
        /// </summary>
        public fixed short IODelay[2];
        public fixed short IRTiming[2];
        public fixed short ORTiming[2];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_COMP2_STAT_V2
    {
        public TORRIZA_V2_TIME_SPAN TotalFDelay;
        public TORRIZA_STATUS_FORMAT_V2 Format;
        public short TimingH;
        public short TimingV;
        public short AvailableFrameDelay;
        public short AvailableAdditionalDelay;
        public short AvailableSourceLtc;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_STATUS_FORMAT_V2
    {
        /// <summary>
        /// Six words followed by the 8-byte vpid make 20 bytes, the record stride in
        /// FA96SFPC4_STAT.
        /// </summary>
        public short standard;
        public short h_size;
        public short frame_rate;
        public short level;
        public short division;
        public short status;
        public TORRIZA_VPID_V2 vpid;
    }

    /// <summary>Two 4-byte payload IDs, one after the other.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal unsafe struct TORRIZA_VPID_V2
    {
        /// <summary>
        /// Only the first payload ID is named; the second, at +4, has no field.
        /// </summary>
        [FieldOffset(0)] public fixed byte _1st[4];
    }

    /// <summary>Frames, lines, clocks, seconds, milliseconds, microseconds, nanoseconds.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 14)]
    internal struct TORRIZA_V2_TIME_SPAN { }

    /// <summary>Detection word +0, time code +2.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 6)]
    internal struct TORRIZA_TC_STAT_V2
    {
        /// <summary>
        /// A 32-bit value at +2, off a 4-byte boundary, which explicit layout accepts; it ends at
        /// the 6-byte size.
        /// </summary>
        [FieldOffset(2)] public int Tc;
    }

    /// <summary>Time codes: LTC +0, VITC +8 and +16.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    internal struct TORRIZA_ATC_STAT_V2
    {
        [FieldOffset(6)] public short detect_field_1;
        [FieldOffset(14)] public short detect_field_2;
        /// <summary>
        /// A 6-byte record at +24..+29, inside the 32-byte size.
        /// </summary>
        [FieldOffset(24)] public TORRIZA_TC_STAT_V2 Dvitc;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_DR_STAT
    {
        public short EOTF;
        public short OETF;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_STATUS_HDMI_V2
    {
        /// <summary>
        /// Four words, 8 bytes; in_hdmi at 4698 and out_hdmi at 4706 sit back to back.
        /// </summary>
        public short Stat_HdmiColorSpace;
        public short Stat_HdmiRGBRange;
        public short Stat_HdmiColorimetry;
        public short Stat_HdmiComponent;
    }

    /// <summary>Detection, EOTF, primaries and white point x/y, luminance max/min, MaxCLL, MaxFALL.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct TORRIZA_STATUS_HDMI_METADATA_INPUT { }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TORRIZA_96DNT_STAT_V2
    {
        /// <summary>
        /// One word, which makes up all of M02, from 4696 to 4698.
        /// </summary>
        public short dnt_status;
    }

    /// <summary>Input status +0, channels +2..+129, output status +130, channels +132..+259.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 260)]
    internal struct TORRIZA_96MADI_STAT_V2 { }

    /// <summary>Output format records at 88 + 20i; Rx modules at 184 + 192i, Tx at 568 + 192i.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 952)]
    internal unsafe struct FA96SFPC4_STAT
    {
        /// <summary>
        /// Four TRS words take +0..+7 and four 20-byte input formats take +8..+87. The output
        /// formats at 88 + 20i reach 168, and the display and bit-rate words follow up to 184. Two
        /// Rx modules at 184 and 376 and two Tx modules at 568 and 760 fill the 952 bytes.
        /// </summary>
        [FieldOffset(0)] public fixed short Stat_SFPC4_TRSError[4];
        [FieldOffset(8)] public Array4<TORRIZA_STATUS_FORMAT_V2> Stat_SFPC4_InputFormat;
        [FieldOffset(168)] public fixed short Stat_SFPC4_RxDisplay[4];
        [FieldOffset(176)] public fixed short Stat_SFPC4_RxBitRate[4];
    }

    /// <summary>Status word +0; A/D records at +140 and +166.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 192)]
    internal struct FA96SFPC4_MODULE_STAT
    {
        /// <summary>
        /// id_info spans +2..+53 and the thresholds +54..+93; the two 26-byte A/D records at +140
        /// and +166 end exactly at 192.
        /// </summary>
        [FieldOffset(2)] public FA96SFPC4_MODULE_ID_INFO id_info;
        [FieldOffset(54)] public FA96SFPC4_MODULE_ALARM_AND_WARNING_THRESHOLDS alarm_and_warning_thresholds;
    }

    /// <summary>Product number +28 (16 characters), word +50.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    internal struct FA96SFPC4_MODULE_ID_INFO { }

    /// <summary>Five groups of upper/lower alarm and upper/lower warning.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct FA96SFPC4_MODULE_ALARM_AND_WARNING_THRESHOLDS { }

    /// <summary>
    /// 26 bytes, the spacing between a module's A/D records at +140 and +166.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 26)]
    internal struct FA96SFPC4_MODULE_AD_VALUE_AND_STATUS { }

    #endregion
}
