/*
 * Exposes the analog input side of a TORRIZA_96ANA_CTL_V2 block. Levels use four 16-bit slots at
 * bytes 0–7 and polarities use bytes 16–23. A four-channel gain block starts at byte 32, and
 * impedance sits at byte 106. Each sub-object is created once on first access and cached.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
	public sealed class AudioAnalogInSettings
	{
		private CoreParameter core_;
		unsafe TORRIZA_96ANA_CTL_V2* param_;
		ReadOnlyCollection<AudioAnalogInOutLevel> levels_;
		ReadOnlyCollection<AudioPolarity> polarities_;
		AudioGainItem gain_;

		internal unsafe AudioAnalogInSettings(CoreParameter core, TORRIZA_96ANA_CTL_V2* param)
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
					for (int i = 0; i < 8; i += 2)
						list.Add(new AudioAnalogInOutLevel(core_, (ushort*)((byte*)param_ + i)));
					levels_ = new ReadOnlyCollection<AudioAnalogInOutLevel>(list);
				}
				return levels_;
			}
		}

		public unsafe IReadOnlyList<AudioPolarity> Polarities
		{
			get
			{
				if (polarities_ == null)
				{
					var list = new List<AudioPolarity>();
					for (int i = 16; i < 24; i += 2)
						list.Add(new AudioPolarity(core_, (ushort*)((byte*)param_ + i)));
					polarities_ = new ReadOnlyCollection<AudioPolarity>(list);
				}
				return polarities_;
			}
		}

		public unsafe AudioGainItem Gain
		{
			get
			{
				if (gain_ == null)
					gain_ = new AudioGainItem(core_, (TORRIZA_AUDIO_GAIN_ITEM_V2*)((byte*)param_ + 32), 4);
				return gain_;
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.AnalogAudioTerminal Impedance
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.AnalogAudioTerminal>(*(ushort*)((byte*)param_ + 106));
			}
			set
			{
				core_.SetValue((ushort*)((byte*)param_ + 106), value);
			}
		}
	}
}
