/*
 * Exposes the GPI inputs and outputs of one slot-BC control block as read-only lists of wrappers
 * addressed by byte offsets from the block start. Each list is built on first access and reused,
 * so callers share the same wrapper objects.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
    public unsafe class GpiSlotBC
    {
        private CoreParameter core;
        private TORRIZA_CTL_SLOT_BC_V2* param;
        private ReadOnlyCollection<GpiInput> input;
        private ReadOnlyCollection<GpiOutput> output;

        internal GpiSlotBC(CoreParameter core, TORRIZA_CTL_SLOT_BC_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public IReadOnlyList<GpiInput> Inputs
        {
            get
            {
                if (input == null)
                {
                    var list = new List<GpiInput>();
                    // Ten inputs at 4-byte strides over bytes 0 to 39; the third input (i = 8) has
                    // its function at byte 8 and its level at byte 10.
                    for (int i = 0; i < 4 * 10; i += 4)
                    {
                        list.Add(new GpiInput(core, (ushort*)((byte*)param + i)));
                    }
                    input = new ReadOnlyCollection<GpiInput>(list);
                }
                return input;
            }
        }

        public IReadOnlyList<GpiOutput> Outputs
        {
            get
            {
                if (output == null)
                {
                    var list = new List<GpiOutput>();
                    // Ten outputs: i steps 4 bytes through function/level pairs from 40 to 76
                    // while j steps 2 bytes through polarity words from 80 to 98, and only j ends
                    // the loop; output 9 uses bytes 76/78 with polarity at 98.
                    for (int i = 2 * 0 + 40, j = 4 * 0 + 80; j < (80 + 4 * 5); i += 4, j += 2)
                    {
                        list.Add(new GpiOutput(core, (ushort*)((byte*)param + i), (ushort*)((byte*)param + j)));
                    }
                    output = new ReadOnlyCollection<GpiOutput>(list);
                }
                return output;
            }
        }
    }
}
