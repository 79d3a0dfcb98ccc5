/*
 * Splits a Dolby E alignment control into two channel components that share the same pointer
 * arrays. Channel A uses the first element of each array. Channel B uses the next 16-bit element
 * of the selects and triggers, and the status record six bytes later. When built without fsSels,
 * neither component gets a sample-rate select. Both components are created lazily and cached.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioDolbyEAlign
	{
		CoreParameter core;
		unsafe ushort* chSels;
		unsafe ushort* fsSels;
		unsafe ushort* trigs;
		unsafe TORRIZA_V2_DOLBY_ALIGN_STAT* stat;
		AudioDolbyEAlignComponent chA;
		AudioDolbyEAlignComponent chB;

		internal unsafe AudioDolbyEAlign(CoreParameter core, ushort* chSels, ushort* trigs, TORRIZA_V2_DOLBY_ALIGN_STAT* stat)
		{
			this.core = core;
			this.chSels = chSels;
			fsSels = null;
			this.trigs = trigs;
			this.stat = stat;
		}

		internal unsafe AudioDolbyEAlign(CoreParameter core, ushort* chSels, ushort* fsSels, ushort* trigs, TORRIZA_V2_DOLBY_ALIGN_STAT* stat)
		{
			this.core = core;
			this.chSels = chSels;
			this.fsSels = fsSels;
			this.trigs = trigs;
			this.stat = stat;
		}

		public unsafe AudioDolbyEAlignComponent ChannelA
		{
			get
			{
				if (chA == null)
				{
					if (fsSels == null)
						chA = new AudioDolbyEAlignComponent(core, chSels, trigs, stat);
					else
						chA = new AudioDolbyEAlignComponent(core, chSels, fsSels, trigs, stat);
				}
				return chA;
			}
		}

		public unsafe AudioDolbyEAlignComponent ChannelB
		{
			get
			{
				if (chB == null)
				{
					if (fsSels == null)
						chB = new AudioDolbyEAlignComponent(core, chSels + 1, trigs + 1, (TORRIZA_V2_DOLBY_ALIGN_STAT*)((ushort*)stat + 3));
					else
						chB = new AudioDolbyEAlignComponent(core, chSels + 1, fsSels + 1, trigs + 1, (TORRIZA_V2_DOLBY_ALIGN_STAT*)((ushort*)stat + 3));
				}
				return chB;
			}
		}
	}
}
