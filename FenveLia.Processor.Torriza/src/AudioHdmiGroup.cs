/*
 * Wraps one 16-bit HDMI audio group field, converted through Helper.Int32ToEnum on read and
 * written through core.SetValue.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioHdmiGroup
	{
		CoreParameter core;
		unsafe ushort* ptr;

		internal unsafe AudioHdmiGroup(CoreParameter core, ushort* ptr)
		{
			this.core = core;
			this.ptr = ptr;
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.HdmiAudioGroup Group
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.HdmiAudioGroup>(*ptr);
			}
			set
			{
				core.SetValue(ptr, value);
			}
		}
	}
}
