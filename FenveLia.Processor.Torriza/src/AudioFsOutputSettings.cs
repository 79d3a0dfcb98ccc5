/*
 * Builds the list of audio mux entries for one output, chosen by index, from a TORRIZA_AUDIO_V2
 * block. Entries are 4 bytes apart, starting at byte 32.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
	public class AudioFsOutputSettings
	{
		CoreParameter core;
		unsafe TORRIZA_AUDIO_V2* param;
		ushort index;
		ReadOnlyCollection<AudioMux> mux;

		internal unsafe AudioFsOutputSettings(CoreParameter core, TORRIZA_AUDIO_V2* param, ushort index)
		{
			this.core = core;
			this.param = param;
			this.index = index;
		}

		public unsafe IReadOnlyList<AudioMux> Mux
		{
			get
			{
				if (mux == null)
				{
					ushort s = 0, e = 7;
					// Index 1 selects entries 8–11 (offsets 64, 68, 72 and 76); any other index
					// selects entries 0–7 (offsets 32 through 60).
					if (index == 1)
					{
						s = 8;
						e = 11;
					}
					var list = new List<AudioMux>();
					if (s < e + 1)
						for (int i = s * 4 + 32, j = e + 1 - s; j > 0; i += 4, j--)
							list.Add(new AudioMux(core, (TORRIZA_AUDIO_MUX_V2*)((byte*)param + i)));

					mux = new ReadOnlyCollection<AudioMux>(list);
				}
				return mux;
			}
		}
	}
}
