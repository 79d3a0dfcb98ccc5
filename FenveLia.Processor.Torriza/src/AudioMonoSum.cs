/*
 * Holds the left and right source-channel choices of one mono-sum pair in two consecutive 16-bit
 * words. AudioExtMapping creates these at 4-byte steps, so each pair fills its whole stride.
 * Writes go through CoreParameter.SetValue.
 */
using System;

namespace FenveLia.Processor.Torriza
{
    public class AudioMonoSum
    {
        private CoreParameter core;
        unsafe private UInt16* ptr;

        internal unsafe AudioMonoSum(CoreParameter core, UInt16* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public unsafe TORRIZA.Enums.Audio.SingleChannel MonoSumL
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.SingleChannel>(*ptr); }
            set { core.SetValue(ptr, value); }
        }

        public unsafe TORRIZA.Enums.Audio.SingleChannel MonoSumR
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.SingleChannel>(*(ptr + 1)); }
            set { core.SetValue(ptr + 1, value); }
        }
    }
}
