/*
 * Holds a pointer to one analog input status word. AnalogStatus re-reads it and converts the
 * unsigned 16-bit value to AnalogAudioInputStatus on every call, and there is no setter.
 */
using System;
using Enums = FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// Analog入力オーディオのステータスを取得します
    /// </summary>
    public sealed class AudioInputStatusAnalog
    {
        private unsafe UInt16* ptr_;
        internal unsafe AudioInputStatusAnalog(UInt16* ptr)
        {
            this.ptr_ = ptr;
        }

        /// <summary>
        /// AnalogStatusを取得します。
        /// </summary>
        public unsafe Enums.AnalogAudioInputStatus AnalogStatus { get { return Helper.Int32ToEnum<Enums.AnalogAudioInputStatus>(*ptr_); } }
    }
}
