/*
 * Wraps the sepia fields of the processor's Common block: level, hue center, gamma curve type,
 * gamma power and gamma range. Each numeric value passes identical bounds and step to Helper.Clip
 * on read and core.SetValue on write.
 */
using System;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// セピア補正パラメーター制御クラス
	/// </summary>
	public sealed class SepiaCorrector
	{
		private CoreParameter core;
		private unsafe TORRIZA_CC_PARAM_V2* param;

		// コンストラクタ
		internal unsafe SepiaCorrector(CoreParameter core, TORRIZA_CC_PARAM_V2* param)
		{
			this.core = core;
			this.param = param;
		}
	
		/// <summary>
		/// カラー調整レベル
		/// </summary>
		public unsafe Int32 Level
		{
			// Bounds 0 to 1000 with step 1 in both directions.
			get { return Helper.Clip(param->Sepia_Level, 0, 1000, 1); }
			set { core.SetValue(&param->Sepia_Level, value, 0, 1000, 1); }
		}
	
		/// <summary>
		/// 調整レベルの色相の調整
		/// </summary>
		public unsafe Int32 Color
		{
			// Uses the same range -1798 to 1800 and step 2 as ProcessAmplifier.Hue.
			get { return Helper.Clip(param->Sepia_Cntr, -1798, 1800, 2); }
			set { core.SetValue(&param->Sepia_Cntr, value, -1798, 1800, 2); }
		}
	
		/// <summary>
		/// 調整レベルへ適用するγカーブタイプ
		/// </summary>
		public unsafe GammaCurve GammaCurve
		{
			get { return Helper.Int32ToEnum<GammaCurve>(param->Sepia_GC); }
			set { core.SetValue(&param->Sepia_GC, value); }
		}

		/// <summary>
		/// γ Power 値
		/// </summary>
		public unsafe Int32 GammaLevel
		{
			// Step 5 on both calls; 0 and 2000 are both multiples of 5.
			get { return Helper.Clip(param->Sepia_GP, 0, 2000, 5); }
			set { core.SetValue(&param->Sepia_GP, value, 0, 2000, 5); }
		}
	
		/// <summary>
		/// γ Range 値
		/// </summary>
		public unsafe Int32 GammaRange
		{
			// The lower bound is 5, not 0, so zero lies outside the range passed for this field.
			get { return Helper.Clip(param->Sepia_GR, 5, 1000, 5); }
			set { core.SetValue(&param->Sepia_GR, value, 5, 1000, 5); }
		}
	}
}
