using System;

namespace FenveLia.Processor.Torriza
{
	public class EventTrigger
	{
		private int index;					// index of trigger instance
		private CoreParameter core;
		private unsafe TORRIZA_SYSTEM_V2 *param;

		internal unsafe EventTrigger(CoreParameter core, TORRIZA_SYSTEM_V2 *param, int index)
		{
			this.index = index;
			this.core = core;
			this.param = param;
		}

		//-- get/set eanble 525/625 input event trigger
		public unsafe bool FormatSD {
			// The format selection arrays are read at a stride of 4 per trigger, so trigger 2 uses
			// element 8, while the audio format array below is read at a stride of 1.
			get { return Convert.ToBoolean(param->sd_sel[index * 4]); }
			set { core.SetValue(&param->sd_sel[index * 4], Convert.ToInt32(value), 0, 1, 1); }
		}

		//-- get/set eanble 720 input event trigger
		public unsafe bool Format720 {
			get { return Convert.ToBoolean(param->s720p_sel[index * 4]); }
			set { core.SetValue(&param->s720p_sel[index * 4], Convert.ToInt32(value), 0, 1, 1); }
		}

		//-- get/set eanble 1080 input event trigger
		public unsafe bool Format1080 {
			get { return Convert.ToBoolean(param->s1080_sel[index * 4]); }
			set { core.SetValue(&param->s1080_sel[index * 4], Convert.ToInt32(value), 0, 1, 1); }
		}

		//-- get/set eanble 2160 input event trigger
		public unsafe bool Format2160 {
			get { return Convert.ToBoolean(param->s2160_sel[index * 4]); }
			set { core.SetValue(&param->s2160_sel[index * 4], Convert.ToInt32(value), 0, 1, 1); }
		}

		//-- get/set eanble AUDIO FORMAT input event trigger
		public unsafe bool AudioFormat {
			get { return Convert.ToBoolean(param->audio_format_sel[index]); }
			set { core.SetValue(&param->audio_format_sel[index], Convert.ToInt32(value), 0, 1, 1); }
		}
	}
}
