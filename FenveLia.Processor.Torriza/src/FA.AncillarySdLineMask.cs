/*
 * Wraps one mask word as an SdLineMask enum. Reads fall back to the enum default for undefined
 * numbers. Writes pass the ushort pointer to the enum overload, which stores through a short
 * pointer.
 */
using FenveLia.TORRIZA.Enums.Ancillary;

namespace FenveLia.Processor.Torriza
{
    public class AncillarySdLineMask
    {
        private CoreParameter core;
        private unsafe ushort* ptr;

        internal unsafe AncillarySdLineMask(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public unsafe SdLineMask SDLineMask
        {
            get
            {

                return Helper.Int32ToEnum<SdLineMask>(*ptr);
            }
            set
            {
                core.SetValue(ptr, value);
            }
        }

    }
}
