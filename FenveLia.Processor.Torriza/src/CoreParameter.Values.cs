using System;

namespace FenveLia.Processor.Torriza
{
    internal sealed partial class CoreParameter
    {
        /// <summary>
        /// A 32-bit setting spans two words, lower word first as in memory; each word that changes
        /// raises its own Replace event.
        /// </summary>
        public unsafe void SetValue(uint* paramPtr, uint value, uint minimum, uint maximum, int step)
        {
            if (value < minimum)
                throw new ArgumentOutOfRangeException("value");
            if (maximum < value)
                throw new ArgumentOutOfRangeException("value");
            if ((value % (uint)step) != 0)
                throw new ArgumentException();

            var words = (short*)&value;
            SetValue((short*)paramPtr, words[0]);
            SetValue((short*)paramPtr + 1, words[1]);
        }
        public unsafe void SetValue(short* paramPtr, int value, int minimum, int maximum)
        {
            SetValue(paramPtr, value, minimum, maximum, 1);
        }
    }
}
