/*
 * Wraps one native ushort setting. The getter converts the pointed-to value to OutputUhdLink
 * through Helper.Int32ToEnum, and the setter passes the same pointer and the enum to
 * core.SetValue.
 */
namespace FenveLia.Processor.Torriza
{
    using FenveLia.TORRIZA.Enums.Video;

    public unsafe class UhdLinkComponent
    {
        private CoreParameter core;
        private unsafe ushort* ptr;

        internal UhdLinkComponent(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public OutputUhdLink UhdLink
        {
            get
            {
                return Helper.Int32ToEnum<OutputUhdLink>((int)*this.ptr);
            }
            set
            {
                core.SetValue(this.ptr, value);
            }
        }
    }
}
