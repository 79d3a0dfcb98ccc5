/*
 * Wraps a single ushort mode field: the getter converts the raw value to VideoOperateModes, and
 * the setter hands the pointer and new mode to CoreParameter.SetValue.
 */
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	public class BypassComponent
	{
        private CoreParameter core;
        private unsafe ushort* ptr;

        internal unsafe BypassComponent(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

		public unsafe VideoOperateModes Mode {
			get {
				return Helper.Int32ToEnum<VideoOperateModes>( *(ushort*)ptr );
			}
			set{
                core.SetValue<VideoOperateModes>((ushort*)ptr, value);
			}
		}
	}
}
