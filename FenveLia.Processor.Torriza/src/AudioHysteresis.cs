/*
 * Wraps one 16-bit hysteresis field, read as an enum and written through core.SetValue.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioHysteresis
	{
		CoreParameter core;
		unsafe ushort* ptr;

		internal unsafe AudioHysteresis(CoreParameter core, ushort* ptr)
		{
			this.core = core;
			this.ptr = ptr;
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.Hysteresis Hyst
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.Hysteresis>(*ptr);
			}
			set
			{
				core.SetValue(ptr, value);
			}
		}
	}
}
