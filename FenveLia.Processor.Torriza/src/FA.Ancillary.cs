/*
 * Groups the ancillary settings of one control block into wrapper objects that are built lazily.
 * Each wrapper is created on first access from a pointer into the same native block and the shared
 * CoreParameter. It is then cached, so later reads return the same instance. The trigger block and
 * index are only passed on to the horizontal demux, which needs them for its time-code trigger
 * slots.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
    public class Ancillary
    {
        private CoreParameter core;
        private unsafe TORRIZA_CONTROL_V2* param;
        /// <summary>
        /// Trigger block handed to the horizontal demux; index picks the element of its V array
        /// that the time-code components use.
        /// </summary>
        private unsafe TORRIZA_TRIGGER_V2* trig;
        private int index;
        private AncillaryHorizontalMux hmux;
        private AncillaryHorizontalDemux hdemux;
        private AncillaryVerticalMux vmux;
        private AncillaryVerticalDemux vdemux;
        /// <summary>
        /// Null until LineMasks is first read.
        /// </summary>
        private ReadOnlyCollection<AncillarySdLineMask> mask;

        internal unsafe Ancillary(CoreParameter core, TORRIZA_CONTROL_V2* param, TORRIZA_TRIGGER_V2* trig, int index)
        {
            this.core = core;
            this.param = param;
            this.trig = trig;
            this.index = index;
        }

        public unsafe AncillaryHorizontalMux HorizontalMux
        {
            get
            {
                if (hmux == null)
                {
                    hmux = new AncillaryHorizontalMux(core, &param->HM);
                }
                return hmux;
            }
        }
        public unsafe AncillaryHorizontalDemux HorizontalDemux
        {
            get
            {
                if (hdemux == null)
                {
                    hdemux = new AncillaryHorizontalDemux(core, &param->HD, trig, index);
                }

                return hdemux;
            }
        }
        public unsafe AncillaryVerticalMux VerticalMux
        {
            get
            {
                if (vmux == null)
                {
                    vmux = new AncillaryVerticalMux(core, &param->VM);
                }
                return vmux;
            }
        }
        public unsafe AncillaryVerticalDemux VerticalDemux
        { 
            get
            {
                if (vdemux == null)
                {
                    vdemux = new AncillaryVerticalDemux(core, &param->VD);
                }
                return vdemux;
            }
        }
        public unsafe IReadOnlyList<AncillarySdLineMask> LineMasks
        {
            get
            {
                if (mask == null)
                {
                    var m = new List<AncillarySdLineMask>();
                    // Builds exactly 18 mask wrappers, one per MASK element, each pointing at that
                    // element's W word. The read-only collection stops callers from adding or
                    // removing entries, and it is built once and reused.
                    for (var i = 0; i < 18; ++i)
                    {
                        m.Add(new AncillarySdLineMask(core, &param->MASK[i].W));

                    }
                    mask = new ReadOnlyCollection<AncillarySdLineMask>(m);
                }
                return mask;
            }
        }
    }
}
