/*
 * Maps the dynamic range conversion settings of one color processor onto fields of a control block
 * (param), and reports the detected EOTF and OETF types from a separate status entry (dr). The
 * owning ColorProcess chooses that status entry by its id. Mode and curve settings go through
 * Helper.Int32ToEnum on read and core.SetValue on write. Numeric gains pass identical bounds and
 * step to Helper.Clip on read and to core.SetValue on write. Two OOTF sub-controls are built
 * lazily around pointers into the same control block.
 */
using System;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// ダイナミックレンジ制御クラス
	/// </summary>
	public class DynamicRangeConverter
	{
		private CoreParameter core;
		private unsafe TORRIZA_DRC_V2* param;
		/// <summary>
		/// Status pointer that is only read here; no property writes through it.
		/// </summary>
		private unsafe TORRIZA_DR_STAT* dr;

		/// <summary>
		/// Built on first access by OotfAtOetf and OotfAtEotf, then reused for later reads.
		/// </summary>
		private OotfControler ootf_oetf = null;
		private OotfControler ootf_eotf = null;
	
		// コンストラクタ
		internal unsafe DynamicRangeConverter(CoreParameter core, TORRIZA_DRC_V2* param, TORRIZA_DR_STAT* dr)
		{
			this.core = core;
			this.param = param;
			this.dr = dr;
		}
	
		/// <summary>
		/// 動作切り替え(システムとの組み合わせによる)
		/// </summary>
		public unsafe VideoOperateModes Conversion
		{
			get { return Helper.Int32ToEnum<VideoOperateModes>(param->Mode_DRC_UP); }
			set { core.SetValue(&param->Mode_DRC_UP, value); }
		}
	
		/// <summary>
		/// 信号レンジ(全体)
		/// </summary>
		public unsafe DynamicRangeMode Mode
		{
			get { return Helper.Int32ToEnum<DynamicRangeMode>(param->Range); }
			set { core.SetValue(&param->Range, value); }
		}
	
		/// <summary>
		/// 入力信号のガンマカーブタイプ
		/// </summary>
		public unsafe GammaCurveIO InputGammaCurve
		{
			get { return Helper.Int32ToEnum<GammaCurveIO>(param->IO_Input); }
			set { core.SetValue(&param->IO_Input, value); }
		}
	
		/// <summary>
		/// 出力信号のガンマカーブタイプ
		/// </summary>
		public unsafe GammaCurveIO OutputGammaCurve
		{
			get { return Helper.Int32ToEnum<GammaCurveIO>(param->IO_Output); }
			set { core.SetValue(&param->IO_Output, value); }
		}
	
		/// <summary>
		/// カーブタイプ
		/// </summary>
		public unsafe GammaCurve3D Lut3DGammaCurve
		{
			get { return Helper.Int32ToEnum<GammaCurve3D>(param->Gamma_Curve); }
			set { core.SetValue(&param->Gamma_Curve, value); }
		}
	
		/// <summary>
		/// 3D Curve Range (Gamma_Curve の上記プリセットカーブを選択時に使用)
		/// </summary>
		public unsafe GammaCurveRange Lut3DRange
		{
			// Backed by the field Digital rather than a field named after the range, so a change
			// to this setting must touch Digital.
			get { return Helper.Int32ToEnum<GammaCurveRange>(param->Digital); }
			set { core.SetValue(&param->Digital, value); }
		}
	
		/// <summary>
		/// 入力SRliveガンマカーブ
		/// </summary>
		public unsafe SrLiveGamma InputSrLiveGammaCurve
		{
			get { return Helper.Int32ToEnum<SrLiveGamma>(param->SR_In); }
			set { core.SetValue(&param->SR_In, value); }
		}
	
		/// <summary>
		/// 出力SRliveガンマカーブ
		/// </summary>
		public unsafe SrLiveGamma OutputSrLiveGammaCurve
		{
			get { return Helper.Int32ToEnum<SrLiveGamma>(param->SR_Out); }
			set { core.SetValue(&param->SR_Out, value); }
		}
	
		/// <summary>
		/// OOTF(RGB OOTF)
		/// </summary>
		public unsafe OotfRGB OotfRGBMode
		{
			get { return Helper.Int32ToEnum<OotfRGB>(param->Ootf); }
			set { core.SetValue(&param->Ootf, value); }
		}
	
		/// <summary>
		/// OOTF(システムガンマスウィッチ)
		/// </summary>
		public unsafe OotfSystemGamma OotfGamma
		{
			get { return Helper.Int32ToEnum<OotfSystemGamma>(param->Ootf_SW); }
			set { core.SetValue(&param->Ootf_SW, value); }
		}
	
		/// <summary>
		/// ゲイン機能
		/// </summary>
		public unsafe Boolean SrLiveEnabled
		{
			// Any nonzero Gain_SW reads as true; the setter stores only 0 or 1.
			get { return Convert.ToBoolean(param->Gain_SW); }
			set { core.SetValue(&param->Gain_SW, Convert.ToInt32(value), 0, 1, 1); }
		}
	
		/// <summary>
		/// Gain Boost_SW
		/// </summary>
		public unsafe Int32 GainControl
		{
			// The cast keeps the low 16 bits as a signed value, so a stored 0xFD6C reads as -660
			// before the -660 to 660 bounds are applied; the setter uses the same bounds and step,
			// and the two must be changed together.
			get { return Helper.Clip(unchecked((Int16)param->Gain_Boost_SW), -660, 660, 1); }
			set { core.SetValue(&param->Gain_Boost_SW, value, -660, 660, 1); }
		}
	
		/// <summary>
		/// OOTF At EOTF
		/// </summary>
		public unsafe OotfControler OotfAtEotf
		{
			// Both OOTF wrappers are built the same way except for the first argument, 0 here and
			// 1 for the OETF side, and the field they point at.
			get { return ootf_eotf ?? (ootf_eotf = new OotfControler(0, core, &param->Ootf_At_EOTF)); }
		}
	
		/// <summary>
		/// OOTF At OETF
		/// </summary>
		public unsafe OotfControler OotfAtOetf
		{
			get { return ootf_oetf ?? (ootf_oetf = new OotfControler(1, core, &param->Ootf_At_OETF)); }
		}
	
		/// <summary>
		/// OOTF の調整方法
		/// </summary>
		public unsafe OotfAdjustment OotfAdjust
		{
			get { return Helper.Int32ToEnum<OotfAdjustment>(param->Up_Ootf_Adjust); }
			set { core.SetValue(&param->Up_Ootf_Adjust, value); }
		}
	
		/// <summary>
		/// HDR Look Level
		/// </summary>
		public unsafe HdrLook HdrLook
		{
			get { return Helper.Int32ToEnum<HdrLook>(param->HDR_Look); }
			set { core.SetValue(&param->HDR_Look, value); }
		}
	
		/// <summary>
		/// HDR Black Compression
		/// </summary>
		public unsafe HdrBlackCompression HdrBlackCompression
		{
			get { return Helper.Int32ToEnum<HdrBlackCompression>(param->HDR_Dark); }
			set { core.SetValue(&param->HDR_Dark, value); }
		}

		/// <summary>
		/// DRC GAIN (予約)
		/// </summary>
		public unsafe Int32 DrcGain
		{
			// Same signed 16-bit read as GainControl, so a stored 0xF6A0 reads as -2400, the lower
			// bound.
			get { return Helper.Clip(unchecked((Int16)param->DRC_Gain), -2400, 2400, 1); }
			set { core.SetValue(&param->DRC_Gain, value, -2400, 2400, 1); }
		}
	
		/// <summary>
		/// SDR GAIN
		/// </summary>
		public unsafe Int32 SdrGain
		{
			get { return Helper.Clip(unchecked((Int16)param->SDR_Gain), -2400, 2400, 1); }
			set { core.SetValue(&param->SDR_Gain, value, -2400, 2400, 1); }
		}
	
		/// <summary>
		/// 入力信号EOTFタイプ
		/// </summary>
		public unsafe DynamicRangeType EOTFStatus
		{
			// Read from the status entry on every access, so the value reflects whatever the
			// status block holds at that moment; there is no setter.
			get { return Helper.Int32ToEnum<DynamicRangeType>(dr->EOTF); }
		}
	
		/// <summary>
		/// 出力信号OETFタイプ
		/// </summary>
		public unsafe DynamicRangeType OETFStatus
		{
			get { return Helper.Int32ToEnum<DynamicRangeType>(dr->OETF); }
		}
	}
}
