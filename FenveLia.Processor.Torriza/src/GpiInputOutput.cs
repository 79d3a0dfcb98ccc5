/*
 * Wraps single ushort words of a control block as typed GPI properties. GpiInput and GpiOutput
 * each read a function code at their pointer and a level in the next word, GpiOutput also reads a
 * separate polarity word, and GpiIODirection reads one direction word. Reads cast the raw word or
 * pass it to Helper.Clip, and every write goes through the shared CoreParameter.SetValue, so these
 * objects hold nothing but the pointers they were given.
 */
using FenveLia.TORRIZA.Enums.Gpi;

namespace FenveLia.Processor.Torriza
{
    public unsafe class GpiInput
    {
        private CoreParameter core;
        /// <summary>
        /// Points at a pair of ushort words, the function code here and the level at param + 1, so
        /// one input takes 4 bytes of the block.
        /// </summary>
        private ushort* param;

        internal GpiInput(CoreParameter core, ushort* param)
        {
            this.core = core;
            this.param = param;
        }

        public GpiInputFunction Level1
        {
            get { return (GpiInputFunction)(*param); }
            set { core.SetValue(param, value); }
        }

        public int Level2
        {
            get { return Helper.Clip(*(param + 1), 0, 100, 1); }
            set { core.SetValue(param + 1, value, 0, 100, 1); }
        }
    }

    public unsafe class GpiIODirection
    {
        private CoreParameter core;
        private ushort* ptr;

        internal GpiIODirection(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public GpiDirection Direction
        {
            get { return (GpiDirection)(*ptr); }
            set { core.SetValue(ptr, value); }
        }
    }

    public unsafe class GpiOutput
    {
        private CoreParameter core;
        private ushort* output;
        private ushort* polarity;

        internal GpiOutput(CoreParameter core, ushort* output, ushort* polarity)
        {
            this.core = core;
            this.output = output;
            this.polarity = polarity;
        }

        public GpiOutputFunction Level1
        {
            get { return (GpiOutputFunction)(*output); }
            set { core.SetValue(output, value); }
        }

        public int Level2
        {
            get { return Helper.Clip(*(output + 1), 0, 100, 1); }
            set { core.SetValue(output + 1, value, 0, 100, 1); }
        }

        public GpiInvert Invert
        {
            get { return (GpiInvert)(*polarity); }
            set { core.SetValue(polarity, value); }
        }
    }
}
