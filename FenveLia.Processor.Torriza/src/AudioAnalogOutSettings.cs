/*
 * Exposes the analog output side of a TORRIZA_96ANA_CTL_V2 block: four 16-bit level slots at bytes
 * 8–15 and an impedance-match field at byte 108. The level list is built once and cached as a
 * read-only collection.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
	public sealed class AudioAnalogOutSettings
	{
		private CoreParameter core_;
		private unsafe TORRIZA_96ANA_CTL_V2* param_;
		ReadOnlyCollection<AudioAnalogInOutLevel> levels_;

		internal unsafe AudioAnalogOutSettings(CoreParameter core, TORRIZA_96ANA_CTL_V2* param)
		{
			core_ = core;
			param_ = param;
		}

		public unsafe IReadOnlyList<AudioAnalogInOutLevel> Levels
		{
			get
			{
				if (levels_ == null)
				{
					var list = new List<AudioAnalogInOutLevel>();
					// The loop starts at 8 because bytes 0–7 of the same block hold the input
					// levels.
					for (int i = 8; i < 16; i += 2)
						list.Add(new AudioAnalogInOutLevel(core_, (ushort*)((byte*)param_ + i)));
					levels_ = new ReadOnlyCollection<AudioAnalogInOutLevel>(list);
				}
				return levels_;
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.AnalogAudioTerminal ImpedanceMatch
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.AnalogAudioTerminal>(*(ushort*)((byte*)param_ + 108));
			}
			set
			{
				core_.SetValue((ushort*)((byte*)param_ + 108), value);
			}
		}
	}
}
