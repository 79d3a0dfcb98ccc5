/*
 * Wraps the 16-bit status word of one MADI input channel. MadiChStatus re-reads it on every access
 * and converts it to MadiInputChannelStatus. AudioInputStatusMadi creates 64 of these, one per
 * channel.
 */
using System;
using Enums = FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// MadiのInputチャンネルごとのステータスを取得します。
    /// </summary>
    public sealed class AudioInputStatusMadiCh
    {
        private unsafe UInt16* ptr_;
        internal unsafe AudioInputStatusMadiCh(UInt16* ptr)
        {
            this.ptr_ = ptr;
        }

        /// <summary>
        /// MadiChStatusを取得します。
        /// </summary>
        public unsafe Enums.MadiInputChannelStatus MadiChStatus { get { return Helper.Int32ToEnum<Enums.MadiInputChannelStatus>(*ptr_); } }
    }
}
