/*
 * Exposes the GPI lines of one slot-E control block as three cached read-only lists built from
 * byte offsets into the block. The layout is seven direction words at bytes 0 to 13, seven inputs
 * at 14 to 41, seven output function/level pairs at 42 to 69, and seven output polarity words at
 * 70 to 83. Each list is created on first access, and an output's wrapper ties together its pair
 * and its polarity word.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
    public unsafe class GpiSlotE
    {
        private CoreParameter core;
        private TORRIZA_CTL_SLOT_E_V2* param;
        private ReadOnlyCollection<GpiInput> input;
        private ReadOnlyCollection<GpiOutput> output;
        private ReadOnlyCollection<GpiIODirection> direction;

        internal GpiSlotE(CoreParameter core, TORRIZA_CTL_SLOT_E_V2* param)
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
                    // Input k starts at byte 14 + 4k, just past the direction words; the last (k =
                    // 6) has its function at byte 38 and its level at byte 40.
                    for (int i = 4 * 0 + 0; i < (0 + 4 * 7); i += 4)
                    {
                        list.Add(new GpiInput(core, (ushort*)((byte*)param + 0 + i + 14)));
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
                    // Output function/level pairs at 42 + i (42 to 66) are paired with polarity
                    // words at j (70 to 82); j alone bounds the loop at seven entries.
                    for (int i = 4 * 0, j = 2 * 0 + 70; j < (70 + 2 * 7); i += 4, j += 2)
                    {
                        list.Add(new GpiOutput(core, (ushort*)((byte*)param + i + 42), (ushort*)((byte*)param + j)));
                    }
                    output = new ReadOnlyCollection<GpiOutput>(list);
                }
                return output;
            }
        }

        public IReadOnlyList<GpiIODirection> Directions
        {
            get
            {
                if (direction == null)
                {
                    var list = new List<GpiIODirection>();
                    // Seven direction words, one every 2 bytes from byte 0 to byte 12.
                    for (int i = 0; i < 14; i += 2)
                    { 
                        list.Add(new GpiIODirection(core, (ushort*)((byte*)param + i)));
                    }
                    direction = new ReadOnlyCollection<GpiIODirection>(list);
                }
                return direction;
            }
        }
    }
}
