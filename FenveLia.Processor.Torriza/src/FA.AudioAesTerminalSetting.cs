/*
 * Wraps one AES terminal word as an AesTerminalIO enum. Reading an undefined number gives the enum
 * default. Writing checks the member before CoreParameter stores it and raises a change event.
 */
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.Processor.Torriza
{
    public class AudioAesTerminalSetting
    {
        private CoreParameter core;
        private unsafe ushort* ptr;

        internal unsafe AudioAesTerminalSetting(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public unsafe AesTerminalIO TerminalIO
        {
            get
            {

                return Helper.Int32ToEnum<AesTerminalIO>(*ptr);
            }
            set
            {
                core.SetValue(ptr, value);
            }
        }

    }
}
