/*
 * Exposes the DID and SDID of the user packet to detect as range-checked integers.
 */
namespace FenveLia.Processor.Torriza
{
    public class AncillaryDetectUserPacket
    {
        private CoreParameter core;
        private unsafe TORRIZA_ANC_V_DEMUX_V2* param;

        internal unsafe AncillaryDetectUserPacket(CoreParameter core, TORRIZA_ANC_V_DEMUX_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe int DID
        {
            get
            {
                // Reading clamps a stored word outside 80..95 to the nearest bound, so a raw 0
                // reads as 80. Writing outside the range throws ArgumentOutOfRangeException.
                return Helper.Clip(param->DID, 80, 95, 1);
            }

            set
            {
                core.SetValue(&param->DID, value, 80, 95, 1);
            }
        }

        public unsafe int SDID
        {
            get
            {
                return Helper.Clip(param->SDID, 1, 255, 1);
            }

            set
            {
                core.SetValue(&param->SDID, value, 1, 255, 1);
            }
        }

    }
}
