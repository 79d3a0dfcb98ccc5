/*
 * Wraps the test-signal and master-mute block. Three 16-bit words hold the TestSignalEmb1,
 * TestSignalEmb2 and TestSignalOther choices, and a fourth word holds the master mute flag. Every
 * access goes to the live buffer, and writes go through CoreParameter.
 */
using System;
using FenveLia.TORRIZA;

namespace FenveLia.Processor.Torriza
{
    public class AudioTestToneMute
    {
        private CoreParameter core;
        unsafe private TORRIZA_AUDIO_TESTSIG_V2* param;

        internal unsafe AudioTestToneMute(CoreParameter core, TORRIZA_AUDIO_TESTSIG_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe TORRIZA.Enums.Audio.TestSignal TestSignalEmb1
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.TestSignal>(*((UInt16*)param)); }
            set { core.SetValue((UInt16*)param, value); }
        }

        public unsafe TORRIZA.Enums.Audio.TestSignal TestSignalEmb2
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.TestSignal>(*((UInt16*)param + 1)); }
            set { core.SetValue((UInt16*)param + 1, value); }
        }

        public unsafe TORRIZA.Enums.Audio.TestSignal TestSignalOther
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.TestSignal>(*((UInt16*)param + 2)); }
            set { core.SetValue((UInt16*)param + 2, value); }
        }

        public unsafe bool MasterMuteEnabled
        {
            // Word 3 is read as a signed short, and any nonzero value reads as enabled. Setting
            // writes 1 or 0, passed with the constants 0, 1 and 1.
            get { return Convert.ToBoolean(*((short*)param + 3)); }
            set { core.SetValue((short*)param + 3, Convert.ToInt32(value), 0, 1, 1); }
        }
    }
}
