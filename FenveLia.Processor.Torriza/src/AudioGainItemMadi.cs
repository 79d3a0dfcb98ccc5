/*
 * Gain block whose master gain reads and writes a separate gain1 field, with bounds −200 to 200.
 * Channels and mute still come from the base block.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioGainItemMadi : AudioGainItem
	{
		CoreParameter core;
		unsafe short* gain1;

		internal unsafe AudioGainItemMadi(CoreParameter core, TORRIZA_AUDIO_GAIN_ITEM_V2* param, ushort chNum, short* gain1)
			: base(core, param, chNum)
		{
			this.core = core;
			this.gain1 = gain1;
		}

		public override unsafe int Master
		{
			get
			{
				return Helper.Clip(*gain1, -200, 200, 1);
			}
			set
			{
				core.SetValue(gain1, value, -200, 200, 1);
			}
		}
	}
}
