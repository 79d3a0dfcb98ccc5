/*
 * Wraps a mux block of two 16-bit words: word 0 selects the clock group and word 1 is an on/off
 * flag. Reads come straight from memory, and writes go through CoreParameter.
 */
using System;

namespace FenveLia.Processor.Torriza
{
    public class AudioMux
    {
        private CoreParameter core;
        unsafe private TORRIZA_AUDIO_MUX_V2* param;

        internal unsafe AudioMux(CoreParameter core, TORRIZA_AUDIO_MUX_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe TORRIZA.Enums.Audio.MuxClockGroup MuxClock
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.MuxClockGroup>(*(short*)param); }
            set { core.SetValue((short*)param, value); }
        }

        public unsafe bool MuxEnabled
        {
            // Any nonzero word reads as enabled. Setting writes 1 or 0, passed with the constants
            // 0, 1 and 1.
            get { return Convert.ToBoolean(*((short*)param + 1)); }
            set { core.SetValue((short*)param + 1, Convert.ToInt32(value), 0, 1, 1); }
        }
    }
}
