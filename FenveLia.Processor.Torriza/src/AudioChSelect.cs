/*
 * Wraps one 16-bit channel-select field at the address it was given. Reads are mapped through
 * Helper.Int32ToEnum, and writes go through core.SetValue.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioChSelect
	{
		CoreParameter core;
		unsafe ushort* ptr;

		internal unsafe AudioChSelect(CoreParameter core, ushort* ptr)
		{
			this.core = core;
			this.ptr = ptr;
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.SingleChannel Channel
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.SingleChannel>(*ptr);
			}
			set
			{
				core.SetValue(ptr, value);
			}
		}
	}
}
