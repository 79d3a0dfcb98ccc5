/*
 * Groups the AES audio input/output controls that live inside a TORRIZA_AUDIO_V2 block. On first
 * access, each list property builds one wrapper per 16-bit slot in a fixed byte range and caches
 * the result as a read-only collection. Hysteresis uses bytes 228–235, terminal settings use
 * 236–239 and polarity uses 240–255, so the three ranges are adjacent and do not overlap.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
	public class AudioAesInOutSettings
	{
		CoreParameter core;
		unsafe TORRIZA_AUDIO_V2* param;
		ReadOnlyCollection<AudioAesTerminalSetting> aesTerminalSetting;
		ReadOnlyCollection<AudioHysteresis> hysteresis;
		ReadOnlyCollection<AudioPolarity> polarity;

		internal unsafe AudioAesInOutSettings(CoreParameter core, TORRIZA_AUDIO_V2* param)
		{
			this.core = core;
			this.param = param;
		}

		public unsafe IReadOnlyList<AudioAesTerminalSetting> AesTerminalSettings
		{
			get
			{
				if (aesTerminalSetting == null)
				{
					var list = new List<AudioAesTerminalSetting>();
					// Offsets 236 and 238 give two entries.
					for (int i = 236; i < 240; i += 2)
						list.Add(new AudioAesTerminalSetting(core, (ushort*)((byte*)param + i)));
					aesTerminalSetting = new ReadOnlyCollection<AudioAesTerminalSetting>(list);
				}
				return aesTerminalSetting;
			}
		}

		public unsafe IReadOnlyList<AudioHysteresis> Hysteresises
		{
			get
			{
				if (hysteresis == null)
				{
					var list = new List<AudioHysteresis>();
					// Offsets 228, 230, 232 and 234 give four entries.
					for (int i = 228; i < 236; i += 2)
						list.Add(new AudioHysteresis(core, (ushort*)((byte*)param + i)));
					hysteresis = new ReadOnlyCollection<AudioHysteresis>(list);
				}
				return hysteresis;
			}
		}

		public unsafe IReadOnlyList<AudioPolarity> Polarities
		{
			get
			{
				if (polarity == null)
				{
					var list = new List<AudioPolarity>();
					// Offsets 240 through 254 give eight entries.
					for (int i = 240; i < 256; i += 2)
						list.Add(new AudioPolarity(core, (ushort*)((byte*)param + i)));
					polarity = new ReadOnlyCollection<AudioPolarity>(list);
				}
				return polarity;
			}
		}
	}

}
