/*
 * Holds the vertical demux parameter block and exposes its user-packet detection settings.
 * UserPacket is created on first access from the same block pointer and the shared CoreParameter,
 * then returned on every later read.
 */
namespace FenveLia.Processor.Torriza
{
    public class AncillaryVerticalDemux
    {
        private CoreParameter core;
        private unsafe TORRIZA_ANC_V_DEMUX_V2* param;
        private int index;
        private AncillaryDetectUserPacket uPacket;

        internal unsafe AncillaryVerticalDemux(CoreParameter core, TORRIZA_ANC_V_DEMUX_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe AncillaryDetectUserPacket UserPacket 
        {
            get 
            {
                if (uPacket == null)
                {
                    uPacket = new AncillaryDetectUserPacket(core, param);
                }

                return uPacket;
            }
        }
    }
}
