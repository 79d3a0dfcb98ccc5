/*
 * Wraps one signed 16-bit channel gain, read and written with bounds −400 to 400 and step 1.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioGainItemCh
	{
		CoreParameter core;
		unsafe short* ptr;

		internal unsafe AudioGainItemCh(CoreParameter core, short* ptr)
		{
			this.core = core;
			this.ptr = ptr;
		}

		public unsafe int ChannelGain
		{
			get
			{
				return Helper.Clip(*ptr, -400, 400, 1);
			}
			set
			{
				core.SetValue(ptr, value, -400, 400, 1);
			}
		}
	}
}
