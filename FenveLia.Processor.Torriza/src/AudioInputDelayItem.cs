/*
 * Wraps an input delay block plus a separate master delay adjust field. The block holds a signed
 * master delay at offset 0 with bounds 1 to 1000, and sixteen per-channel delays at offsets 2
 * through 32. It also holds an adjust select at offset 34 and an auto-tracking mode at offset 36.
 * The channel list is built once and cached.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
	public class AudioInputDelayItem
	{
		CoreParameter core;
		unsafe TORRIZA_AUDIO_DELAY_ITEM_V2* param;
		unsafe ushort* masterDelayAdjust;
		ReadOnlyCollection<AudioInputDelayItemCh> delayChannel;

		internal unsafe AudioInputDelayItem(CoreParameter core, TORRIZA_AUDIO_DELAY_ITEM_V2* param, ushort* masterDelayAdjust)
		{
			this.core = core;
			this.param = param;
			this.masterDelayAdjust = masterDelayAdjust;
		}

		public unsafe IReadOnlyList<AudioInputDelayItemCh> DelayChannel
		{
			get
			{
				if (delayChannel == null)
				{
					var list = new List<AudioInputDelayItemCh>();
					// j counts bytes, so stepping from 0 to 30 by 2 gives 16 entries.
					for (var j = 0; j < 32; j += 2)
						list.Add(new AudioInputDelayItemCh(core, (short*)((byte*)param + j + 2)));
					delayChannel = new ReadOnlyCollection<AudioInputDelayItemCh>(list);
				}
				return delayChannel;
			}
		}

		public unsafe int DelayMaster
		{
			get
			{
				return Helper.Clip(*(short*)param, 1, 1000, 1);
			}
			set
			{
				core.SetValue((short*)param, value, 1, 1000, 1);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.DelayAdjustSelect AdjustSelect
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.DelayAdjustSelect>(*(ushort*)((byte*)param + 34));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 34), value);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.AutoTrackingDelay DelayAutoTracking
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.AutoTrackingDelay>(*(ushort*)((byte*)param + 36));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 36), value);
			}
		}

		public unsafe int MasterDelayAdjust
		{
			get
			{
				// The int bounds add no limit of their own; the unsigned 16-bit read is always
				// between 0 and 65535.
				return Helper.Clip(*masterDelayAdjust, int.MinValue, int.MaxValue, 1);
			}
			set
			{
				core.SetValue(masterDelayAdjust, value, int.MinValue, int.MaxValue, 1);
			}
		}
	}
}
