/*
 * Reads and writes the analog silence detection settings stored at bytes 3194 and 3196 of a
 * TORRIZA_AUDIO_V2 block.
 */
namespace FenveLia.Processor.Torriza
{
	public sealed class AudioAnalogSystemSettings
	{
		private CoreParameter core_;
		unsafe TORRIZA_AUDIO_V2* param_;

		internal unsafe AudioAnalogSystemSettings(CoreParameter core, TORRIZA_AUDIO_V2* param)
		{
			core_ = core;
			param_ = param;
		}

		public unsafe int SilenceDetectTime
		{
			get
			{
				// The getter and setter use the same bounds, 1 to 10, with step 1.
				return Helper.Clip(*(ushort*)((byte*)param_ + 3196), 1, 10, 1);
			}
			set
			{
				core_.SetValue((ushort*)((byte*)param_ + 3196), value, 1, 10, 1);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.AnalogSilenceDetectionLevel SilenceDetectLevel
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.AnalogSilenceDetectionLevel>(*(ushort*)((byte*)param_ + 3194));
			}
			set
			{
				core_.SetValue((ushort*)((byte*)param_ + 3194), value);
			}
		}
	}
}
