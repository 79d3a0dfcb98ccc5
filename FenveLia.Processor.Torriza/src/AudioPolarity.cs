/*
 * Wraps one 16-bit polarity field, read as an enum and written through core.SetValue.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioPolarity
	{
		CoreParameter core;
		unsafe ushort* ptr;

		internal unsafe AudioPolarity(CoreParameter core, ushort* ptr)
		{
			this.core = core;
			this.ptr = ptr;
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.Polarity Polarity
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.Polarity>(*ptr);
			}
			set
			{
				core.SetValue(ptr, value);
			}
		}
	}
}
