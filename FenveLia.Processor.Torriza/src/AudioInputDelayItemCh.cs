/*
 * Wraps one signed 16-bit per-channel delay with bounds −999 to 999 and step 1.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioInputDelayItemCh
	{
		CoreParameter core;
		unsafe short* ptr;

		internal unsafe AudioInputDelayItemCh(CoreParameter core, short* ptr)
		{
			this.core = core;
			this.ptr = ptr;
		}

		public unsafe int DelayCh
		{
			get
			{
				return Helper.Clip(*ptr, -999, 999, 1);
			}
			set
			{
				core.SetValue(ptr, value, -999, 999, 1);
			}
		}
	}
}
