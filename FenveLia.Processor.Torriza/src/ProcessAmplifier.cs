/*
 * Wraps one process amplifier's block, used both as the pre and the post amp by ColorProcess.
 * Levels, hue, black settings and the keep-white flag are read through Helper.Clip or
 * Convert.ToBoolean and written through core.SetValue with explicit bounds.
 */
using System;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// プロセスアンプ制御クラス
	/// </summary>
	public sealed class ProcessAmplifier
	{
		private CoreParameter core;
		private unsafe TORRIZA_PROC_AMP_V2* param;

		// コンストラクタ
		internal unsafe ProcessAmplifier(CoreParameter core, TORRIZA_PROC_AMP_V2* param)
		{
			this.core = core;
			this.param = param;
		}

		/// <summary>
		/// 映像強度
		/// </summary>
		public unsafe Int32 VideoLevel
		{
			// The getter calls the three-argument Helper.Clip without a step, while the setter
			// passes step 1.
			get { return Helper.Clip(param->Video, 0, 2000); }
			set { core.SetValue(&param->Video, value, 0, 2000, 1); }
		}

		/// <summary>
		/// 輝度強度
		/// </summary>
		public unsafe Int32 YLevel
		{
			get { return Helper.Clip(param->Y, 0, 2000); }
			set { core.SetValue(&param->Y, value, 0, 2000, 1); }
		}

		/// <summary>
		/// 色差強度
		/// </summary>
		public unsafe Int32 ChromaLevel
		{
			get { return Helper.Clip(param->C, 0, 2000); }
			set { core.SetValue(&param->C, value, 0, 2000, 1); }
		}

		/// <summary>
		/// 黒レベル
		/// </summary>
		public unsafe Int32 BlackLevel
		{
			get { return Helper.Clip(param->S_Black, -200, 1000); }
			set { core.SetValue(&param->S_Black, value, -200, 1000, 1); }
		}

		/// <summary>
		/// 色相
		/// </summary>
		public unsafe Int32 Hue
		{
			// Step 2 is passed to both calls, and both bounds -1798 and 1800 are even.
			get { return Helper.Clip(param->Hue, -1798, 1800, 2); }
			set { core.SetValue(&param->Hue, value, -1798, 1800, 2); }
		}
	
		/// <summary>
		/// 白色不変モード
		/// </summary>
		public unsafe Boolean KeepWhite
		{
			// Any nonzero White reads as true; writes are 0 or 1.
			get { return Convert.ToBoolean(param->White); }
			set { core.SetValue(&param->White, Convert.ToInt32(value), 0, 1, 1); }
		}
	
		/// <summary>
		/// ブラックレベルオフセット
		/// </summary>
		public unsafe Int32 BlackLevelOff
		{
			get { return Helper.Clip(param->Black_Ofst, -1200, 1200); }
			set { core.SetValue(&param->Black_Ofst, value, -1200, 1200, 1); }
		}
		
		/// <summary>
		/// 輝度ホワイト
		/// </summary>
		public unsafe Int32 YLevelWhite
		{
			// Bounds span the full Int32 range, so no Int32 value falls outside them.
			get { return Helper.Clip(param->W_Y, Int32.MinValue, Int32.MaxValue); }
			set { core.SetValue(&param->W_Y, value, Int32.MinValue, Int32.MaxValue, 1); }
		}
	}
}
