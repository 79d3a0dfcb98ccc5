/*
 * Wraps the video clip block, with one enable flag and three clip levels. Each level is read as a
 * signed 16-bit value, then passed to Helper.Clip with the same bounds the setter gives
 * core.SetValue.
 */
using System;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// ビデオクリップ制御クラス
	/// </summary>
	public sealed class VideoClip
	{
		private CoreParameter core;
		private unsafe TORRIZA_VIDEO_CLIP_V2* param;

		// コンストラクタ
		internal unsafe VideoClip(CoreParameter core, TORRIZA_VIDEO_CLIP_V2* param)
		{
			this.core = core;
			this.param = param;
		}
	
		/// <summary>
		/// ビデオクリップ機能の使用を可能にする
		/// </summary>
		public unsafe Boolean Enabled
		{
			// Any nonzero Enb reads as true; the setter stores 0 or 1.
			get { return Convert.ToBoolean(param->Enb); }
			set { core.SetValue(&param->Enb, Convert.ToInt32(value), 0, 1, 1); }
		}
	
		/// <summary>
		/// ホワイトクリップ率
		/// </summary>
		public unsafe Int32 WhiteLevel
		{
			// The unchecked cast keeps the low 16 bits as signed, so the value is interpreted
			// before the 500 to 1090 bounds apply.
			get { return Helper.Clip(unchecked((Int16)param->White), 500, 1090, 1); }
			set { core.SetValue(&param->White, value, 500, 1090, 1); }
		}
	
		/// <summary>
		/// ブラッククリップ率
		/// </summary>
		public unsafe Int32 BlackLevel
		{
			// For example, a stored 0xFFB5 becomes -75 after the cast, which is exactly the lower
			// bound.
			get { return Helper.Clip(unchecked((Int16)param->Black), -75, 500, 1); }
			set { core.SetValue(&param->Black, value, -75, 500, 1); }
		}
	
		/// <summary>
		/// 色差クリップ率
		/// </summary>
		public unsafe Int32 ChromaLevel
		{
			// Chroma has the widest upper bound of the three levels, 1130, with the same signed
			// 16-bit read.
			get { return Helper.Clip(unchecked((Int16)param->Chroma), 500, 1130, 1); }
			set { core.SetValue(&param->Chroma, value, 500, 1130, 1); }
		}
	}
}
