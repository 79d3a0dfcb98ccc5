/*
 * Holds a CoreParameter and a TORRIZA_AUDIO_V2 pointer given to its constructor and exposes no
 * members that use them.
 */
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.Processor.Torriza
{
    public class AudioOptionOutSettings
    {
        private CoreParameter core;

        private unsafe TORRIZA_AUDIO_V2* param;

        internal unsafe AudioOptionOutSettings(CoreParameter core, TORRIZA_AUDIO_V2* param)
        {
            this.core = core;
            this.param = param;
        }
    }
}
