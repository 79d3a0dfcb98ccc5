/*
 * Provides the VITC and LTC time-code components of the horizontal demux, each built on first
 * access and then cached.
 */
namespace FenveLia.Processor.Torriza
{
    public class AncillaryHorizontalDemux
    {
        private CoreParameter core;
        private unsafe TORRIZA_ANC_H_DEMUX_V2* param;
        private unsafe TORRIZA_TRIGGER_V2* trig;
        private int index;
        private AncillaryTimeCodeComponent vitc;
        private AncillaryTimeCodeComponent ltc;

        internal unsafe AncillaryHorizontalDemux(CoreParameter core, TORRIZA_ANC_H_DEMUX_V2* param, TORRIZA_TRIGGER_V2* trig, int index)
        {
            this.core = core;
            this.param = param;
            this.trig = trig;
            this.index = index;
        }

        public unsafe AncillaryTimeCodeComponent Vitc
        {
            get
            {
                if (vitc == null)
                {
                    // Both components share the trigger element V[index]. The last argument, 1
                    // here and 0 for LTC, picks which RESET and PRESET slot each one uses in that
                    // element, so the two write different trigger words.
                    vitc = new AncillaryTimeCodeComponent(core, &param->VITC, &trig->V[index], 1);
                }

                return vitc;
            }
        }
        public unsafe AncillaryTimeCodeComponent Ltc
        {
            get 
            {
                if (ltc == null)
                {
                    ltc = new AncillaryTimeCodeComponent(core, &param->LTC, &trig->V[index], 0);
                }

                return ltc;
            }
        }
    }
}
