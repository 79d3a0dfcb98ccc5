/*
 * Wraps a TORRIZA_AUDIO_DEMUX_V2 block of four 16-bit fields: group alignment flag at offset 0,
 * demux clock at 2, error sensing at 4 and error fade flag at 6. Both flags read as true for any
 * nonzero value, and they are written as 1 or 0 with bounds 0 to 1.
 */
using System;

namespace FenveLia.Processor.Torriza
{
	public class AudioDemux
	{
		CoreParameter core;
		unsafe TORRIZA_AUDIO_DEMUX_V2* param;

		internal unsafe AudioDemux(CoreParameter core, TORRIZA_AUDIO_DEMUX_V2* param)
		{
			this.core = core;
			this.param = param;
		}

		public unsafe bool GroupAlignmentEnabled
		{
			get
			{
				return Convert.ToBoolean(*(ushort*)param);
			}
			set
			{
				// Convert.ToInt32 maps true to 1 and false to 0.
				core.SetValue((ushort*)param, Convert.ToInt32(value), 0, 1, 1);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.HdSdiDemuxAudioClock DemuxClock
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.HdSdiDemuxAudioClock>(*(ushort*)((byte*)param + 2));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 2), value);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.AudioErrorSensing ErrorSensing
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.AudioErrorSensing>(*(ushort*)((byte*)param + 4));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 4), value);
			}
		}

		public unsafe bool ErrorFade
		{
			get
			{
				return Convert.ToBoolean(*(ushort*)((byte*)param + 6));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 6), Convert.ToInt32(value), 0, 1, 1);
			}
		}
	}
}
