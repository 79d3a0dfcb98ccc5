/*
 * Maps one output to a source channel through a single 16-bit word. Getting it reads the word as
 * SingleChannel, and setting it hands its address and the value to the shared CoreParameter.
 */
using System;
using Enums = FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// オーディオチャンネルを取得・設定します。
    /// </summary>
    public class AudioMappingCh
    {
        private CoreParameter core;
        private unsafe UInt16* ptr;

        internal unsafe AudioMappingCh(CoreParameter core, UInt16 *ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public unsafe Enums.SingleChannel MappingCh
        {
            get { return Helper.Int32ToEnum<Enums.SingleChannel>(*ptr); }
            set { core.SetValue(ptr, value); }
        }
    }
}
