/*
 * Controls one Dolby E alignment channel through separate pointers for channel select, optional
 * sample-rate select, alignment trigger and status. The Channel and SetAlign setters always write
 * through core, while Fs depends on whether fsSel was supplied. Status is a read-only wrapper
 * built once over the stat pointer.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioDolbyEAlignComponent
	{
		CoreParameter core;
		unsafe ushort* chSel;
		unsafe ushort* trig;
		unsafe ushort* fsSel;
		unsafe TORRIZA_V2_DOLBY_ALIGN_STAT* stat;
		AudioDolbyAlignStatus status;

		internal unsafe AudioDolbyEAlignComponent(CoreParameter core, ushort* chSel, ushort* fsSel, ushort* trig, TORRIZA_V2_DOLBY_ALIGN_STAT* stat)
		{
			this.core = core;
			this.chSel = chSel;
			this.trig = trig;
			this.fsSel = fsSel;
			this.stat = stat;
		}

		internal unsafe AudioDolbyEAlignComponent(CoreParameter core, ushort* chSel, ushort* trig, TORRIZA_V2_DOLBY_ALIGN_STAT* stat)
		{
			this.core = core;
			this.chSel = chSel;
			this.trig = trig;
			fsSel = null;
			this.stat = stat;
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.DolbyESelectChannel Channel
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.DolbyESelectChannel>(*chSel);
			}
			set
			{
				core.SetValue(chSel, value);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.DolbyESelectFs Fs
		{
			get
			{
				// Without an fsSel pointer, reads return the enum's default value and writes are
				// ignored.
				return fsSel == null ? default(FenveLia.TORRIZA.Enums.Audio.DolbyESelectFs) : Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.DolbyESelectFs>(*fsSel);
			}
			set
			{
				if (fsSel != null)
				{
					core.SetValue(fsSel, value);
				}
			}
		}

		public unsafe int SetAlign
		{
			get
			{
				// The trigger range is 0 to 7 with step 1, in both the getter and the setter.
				return Helper.Clip(*trig, 0, 7, 1);
			}
			set
			{
				core.SetValue(trig, value, 0, 7, 1);
			}
		}

		public unsafe AudioDolbyAlignStatus Status
		{
			get
			{
				if (status == null)
					status = new AudioDolbyAlignStatus(stat);
				return status;
			}
		}
	}
}
