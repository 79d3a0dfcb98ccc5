/*
 * Wraps a gain block: a signed master gain at offset 0, chNum signed per-channel gains from offset
 * 2, and a mute flag at offset 34. Master is virtual, so a subclass can read it from elsewhere
 * while the channel and mute fields stay here. The channel list is built once and cached.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
	public class AudioGainItem
	{
		CoreParameter core;
		unsafe TORRIZA_AUDIO_GAIN_ITEM_V2* param;
		ushort chNum;
		ReadOnlyCollection<AudioGainItemCh> channel;

		internal unsafe AudioGainItem(CoreParameter core, TORRIZA_AUDIO_GAIN_ITEM_V2* param, ushort chNum)
		{
			this.core = core;
			this.param = param;
			this.chNum = chNum;
		}

		public virtual unsafe int Master
		{
			get
			{
				return Helper.Clip(*(short*)param, -200, 200, 1);
			}
			set
			{
				core.SetValue((short*)param, value, -200, 200, 1);
			}
		}

		public unsafe IReadOnlyList<AudioGainItemCh> Channels
		{
			get
			{
				if (channel == null)
				{
					var list = new List<AudioGainItemCh>();
					// A chNum above 16 would place a channel at offset 34, which is the mute
					// field.
					for (var j = 0; j < chNum; j++)
						list.Add(new AudioGainItemCh(core, (short*)((byte*)param + j * 2 + 2)));
					channel = new ReadOnlyCollection<AudioGainItemCh>(list);
				}
				return channel;
			}
		}

		public unsafe bool MasterMuteEnabled
		{
			get
			{
				return Convert.ToBoolean(*(ushort*)((byte*)param + 34));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 34), Convert.ToInt32(value), 0, 1, 1);
			}
		}
	}
}
