/*
 * Controls knee and clip settings through a pointer to one knee/clip block inside the processor's
 * control block. The enable flags read any nonzero value as true and write 0 or 1. Numeric levels
 * pass identical bounds and step to Helper.Clip on read and core.SetValue on write. The clip and
 * knee modes are mapped to enums.
 */
using System;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// ニー＆クリップ制御クラス
	/// </summary>
	public sealed class KneeClip
	{
		private CoreParameter core;
		/// <summary>
		/// Points into the owning ColorProcess's control block and must stay valid while this
		/// wrapper is used.
		/// </summary>
		private unsafe TORRIZA_KNEE_CLIP_V2* param;
	
		// コンストラクタ
		internal unsafe KneeClip(CoreParameter core, TORRIZA_KNEE_CLIP_V2* param)
		{
			this.core = core;
			this.param = param;
		}
	
		/// <summary>
		/// ホワイトニー機能の使用を可能にする
		/// </summary>
		public unsafe Boolean WhiteEnabled
		{
			// Stored 0 reads false and any other value true; the setter bounds are 0 to 1 with
			// step 1.
			get { return Convert.ToBoolean(param->White_Enb); }
			set { core.SetValue(&param->White_Enb, Convert.ToInt32(value), 0, 1, 1); }
		}
	
		/// <summary>
		/// ブラックニー機能の使用を可能にする
		/// </summary>
		public unsafe Boolean BlackEnabled
		{
			get { return Convert.ToBoolean(param->Black_Enb); }
			set { core.SetValue(&param->Black_Enb, Convert.ToInt32(value), 0, 1, 1); }
		}
	
		/// <summary>
		/// Softsmashモード時の傾きの調整
		/// </summary>
		public unsafe Int32 KneeSlope
		{
			// Bounds 10 to 1000 appear in both getter and setter, so narrowing one without the
			// other would let reads and writes disagree.
			get { return Helper.Clip(param->KneeSlope, 10, 1000, 1); }
			set { core.SetValue(&param->KneeSlope, value, 10, 1000, 1); }
		}
	
		/// <summary>
		/// ニーモードが HSM か SM の時のニーポイント
		/// </summary>
		public unsafe Int32 KneePoint
		{
			get { return Helper.Clip(param->KneePoint, 500, 1500, 1); }
			set { core.SetValue(&param->KneePoint, value, 500, 1500, 1); }
		}

		/// <summary>
		/// ホワイトクリップ率
		/// </summary>
		public unsafe Int32 WhiteLevel
		{
			get { return Helper.Clip(param->White_Level, 500, 1500, 1); }
			set { core.SetValue(&param->White_Level, value, 500, 1500, 1); }
		}
	
		/// <summary>
		/// ブラッククリップ率
		/// </summary>
		public unsafe Int32 BlackLevel
		{
			// The only signed range in this class, -500 to 500; unlike VideoClip, the field is
			// read without a 16-bit cast.
			get { return Helper.Clip(param->Black_Level, -500, 500, 1); }
			set { core.SetValue(&param->Black_Level, value, -500, 500, 1); }
		}
	
		/// <summary>
		/// ホワイトニー領域での彩度制限機能動作の使用を可能にする
		/// </summary>
		public unsafe Boolean SaturationEnabled
		{
			get { return Convert.ToBoolean(param->Satu_Enb); }
			set { core.SetValue(&param->Satu_Enb, Convert.ToInt32(value), 0, 1, 1); }
		}
	
		/// <summary>
		/// ホワイトニー領域での低減率
		/// </summary>
		public unsafe Int32 SaturationLevel
		{
			get { return Helper.Clip(param->Satu_Level, 0, 200, 1); }
			set { core.SetValue(&param->Satu_Level, value, 0, 200, 1); }
		}
	
		/// <summary>
		/// 信号レベルのしきい値
		/// </summary>
		public unsafe Int32 SaturationThreshold
		{
			// The widest range here, 0 to 10000, with step 1.
			get { return Helper.Clip(param->Satu_Thr, 0, 10000, 1); }
			set { core.SetValue(&param->Satu_Thr, value, 0, 10000, 1); }
		}
	
		/// <summary>
		/// クリップモード
		/// </summary>
		public unsafe ClipMode ClipMode
		{
			get { return Helper.Int32ToEnum<ClipMode>(param->Clip_Mode); }
			set { core.SetValue(&param->Clip_Mode, value); }
		}
	
		/// <summary>
		/// 特殊ソニーニーモードの設定
		/// </summary>
		public unsafe SonyKnee SonyKnee
		{
			get { return Helper.Int32ToEnum<SonyKnee>(param->Sony_Knee); }
			set { core.SetValue(&param->Sony_Knee, value); }
		}
	}
}
