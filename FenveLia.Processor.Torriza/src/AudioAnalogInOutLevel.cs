/*
 * Wraps a single 16-bit analog level field. The getter converts its current value through
 * Helper.Int32ToEnum, and the setter goes through core_.SetValue.
 */
namespace FenveLia.Processor.Torriza
{
	public sealed class AudioAnalogInOutLevel
	{
		private CoreParameter core_;
		unsafe ushort* ptr_;

		internal unsafe AudioAnalogInOutLevel(CoreParameter core, ushort* ptr)
		{
			core_ = core;
			ptr_ = ptr;
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.AnalogAudioLevel Level
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.AnalogAudioLevel>(*ptr_);
			}
			set
			{
				core_.SetValue(ptr_, value);
			}
		}
	}
}
