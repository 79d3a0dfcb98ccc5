/*
 * Exposes one color processor's settings as typed properties over a control block (param) and a
 * status block (stat), with every setter here writing through core.SetValue. Scalar settings such
 * as Source, Order, SplitMode, the color spaces and the test signal read and write fields of that
 * block directly. Each sub-stage (the two process amps, three color correctors, sepia, knee, video
 * clip, dynamic range and area marker) is returned as a wrapper built on first access around a
 * pointer into the same block. Because wrappers hold pointers, a change made through a wrapper and
 * a change made through this class land in the same memory.
 */
using System;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// カラープロセッサ-制御クラス
	/// </summary>
	public sealed class ColorProcess
	{
		/// <summary>
		/// Shared writer handed to every wrapper, so all writes for this processor go through the
		/// same object.
		/// </summary>
		private CoreParameter core;
		/// <summary>
		/// Pointers come from the constructor's caller and are used for reads and writes, so they
		/// must stay valid for as long as this object and any wrapper it has handed out are in use.
		/// </summary>
		private unsafe TORRIZA_CONTROL_V2* param;
		private unsafe TORRIZA_STATUS_V2* stat;
		/// <summary>
		/// Used only to pick this processor's entry in stat-&gt;Dynamic_Range when the dynamic
		/// range wrapper is built.
		/// </summary>
		private int id;
		/// <summary>
		/// Wrapper caches stay null until the matching property is first read; after that the
		/// property returns the same instance each time.
		/// </summary>
		private ProcessAmplifier pre = null;
		private ProcessAmplifier post = null;
		private ColorCorrector balanced = null;
		private ColorCorrector balanced2 = null;
		private ColorCorrector differential = null;
		private SepiaCorrector sepia = null;
		private KneeClip knee = null;
		private VideoClip vclip = null;
		private DynamicRangeConverter drc = null;
		private AreaMarker areaMarker = null;

		// コンストラクタ
		internal unsafe ColorProcess(CoreParameter core, TORRIZA_CONTROL_V2* param, TORRIZA_STATUS_V2* stat, int id)
		{
			this.core = core;
			this.param = param;
			this.stat = stat;
			this.id = id;
		}

		/// <summary>
		/// カラープロセッサー Input Source
		/// </summary>
		public unsafe ColorProcessorSources Source
		{
			get { return Helper.Int32ToEnum<ColorProcessorSources>(param->Common.Source); }
			set { core.SetValue(&param->Common.Source, value); }
		}

		/// <summary>
		/// Pre Process Amp と Post Process Amp の順序
		/// </summary>
		public unsafe ProcessAmpOrders Order
		{
			get { return Helper.Int32ToEnum<ProcessAmpOrders>(param->Common.Common); }
			set { core.SetValue(&param->Common.Common, value); }
		}

		/// <summary>
		/// PreProcess プロセスアンプのバインド
		/// </summary>
		public unsafe ProcessAmplifier PreProcess
		{
			// The ?? assignment builds the wrapper once and stores it, so later reads reuse it
			// instead of creating a new one over the same memory.
			get { return pre ?? (pre = new ProcessAmplifier(core, &param->Common.Pre)); }
		}

		/// <summary>
		/// PostProcess プロセスアンプのバインド
		/// </summary>
		public unsafe ProcessAmplifier PostProcess
		{
			get { return post ?? (post = new ProcessAmplifier(core, &param->Common.Post)); }
		}
	
		/// <summary>
		/// Sepiaの使用を有効にする
		/// </summary>
		public unsafe Boolean SepiaEnabled
		{
			// Any nonzero Switch value reads as true, for example 2, while the setter writes only
			// 0 or 1 because it passes the range 0 to 1 with step 1.
			get {return Convert.ToBoolean(param->Common.Switch);}
			set {core.SetValue(&param->Common.Switch, Convert.ToInt32(value), 0, 1, 1);}
		}
	
		/// <summary>
		/// シリーズバランス補正バインド
		/// </summary>
		public unsafe ColorCorrector BalancedColorCorrection
		{
			get { return balanced ?? (balanced = new ColorCorrector(core, &param->Hsl1)); }
		}

		/// <summary>
		/// シリーズバランス補正2バインド
		/// </summary>
		public unsafe ColorCorrector BalancedColorCorrection2
		{
			get { return balanced2 ?? (balanced2 = new ColorCorrector(core, &param->Hsl_Light)); }
		}

		/// <summary>
		/// ディファレンシャル補正バインド
		/// </summary>
		public unsafe ColorCorrector DifferentialColorCorrection
		{
			get { return differential ?? (differential = new ColorCorrector(core, &param->Hsl_Diff)); }
		}

		/// <summary>
		/// セピア補正バインド
		/// </summary>
		public unsafe SepiaCorrector SepiaCorrection
		{
			// Bound to the same Common block that Source, Order, SepiaEnabled and SplitMode use,
			// so sepia fields and these switches share one structure.
			get { return sepia ?? (sepia = new SepiaCorrector(core, &param->Common)); }
		}

		/// <summary>
		/// ニー&clip;バインド
		/// </summary>
		public unsafe KneeClip KneeClip
		{
			get { return knee ?? (knee = new KneeClip(core, &param->Knee)); }
		}

		/// <summary>
		/// ビデオクリップバインド
		/// </summary>
		public unsafe VideoClip VideoClip
		{
			get { return vclip ?? (vclip = new VideoClip(core, &param->Video_Clip)); }
		}

		/// <summary>
		/// スプリットモード
		/// </summary>
		public unsafe SplitMode SplitMode
		{
			get { return Helper.Int32ToEnum<SplitMode>(param->Common.Split_Mode); }
			set { core.SetValue(&param->Common.Split_Mode, value); }
		}

		/// <summary>
		/// ダイナミックレンジ変換バインド
		/// </summary>
		public unsafe DynamicRangeConverter DynamicRangeConversion
		{
			// With id 1 the status pointer is the second Dynamic_Range entry; no bounds check
			// happens here, so id must index an existing entry.
			get { return drc ?? (drc = new DynamicRangeConverter(core, &param->Dynamic_Range, &stat->Dynamic_Range[id])); }
		}

		/// <summary>
		/// Colorderプロセッサー専用エリアマーカーバインド
		/// </summary>
		public unsafe AreaMarker Marker
		{
			get { return areaMarker ?? (areaMarker = new AreaMarker(core, &param->Area_Marker)); }
		}

		/// <summary>
		/// カラープロセッサ入力色空間
		/// </summary>
		public unsafe ColorSpace InputColorSpace
		{
			get { return Helper.Int32ToEnum<ColorSpace>(param->Color_Space.Input); }
			set { core.SetValue(&param->Color_Space.Input, value); }
		}

		/// <summary>
		/// カラープロセッサ出力色空間
		/// </summary>
		public unsafe ColorSpace OutputColorSpace
		{
			get { return Helper.Int32ToEnum<ColorSpace>(param->Color_Space.Output); }
			set { core.SetValue(&param->Color_Space.Output, value); }
		}
	
		/// <summary>
		/// テスト信号
		/// </summary>
		public unsafe TestSignal TestSig
		{
			get { return Helper.Int32ToEnum<TestSignal>(param->Test_Col.Test); }
			set { core.SetValue(&param->Test_Col.Test, value); }
		}
	}
}
