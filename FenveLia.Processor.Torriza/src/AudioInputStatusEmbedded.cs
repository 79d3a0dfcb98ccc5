/*
 * Gives a read-only wrapper over one embedded input status word, which EmbStatus dereferences and
 * converts to InputEmbeddedStatus on each call. AudioInputStatus builds these for both embedded
 * groups.
 */
using System;
using Enums = FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// Embedded入力オーディオのステータスを取得します
    /// </summary>
    public sealed class AudioInputStatusEmbedded
    {
        unsafe UInt16* ptr;

        internal unsafe AudioInputStatusEmbedded(UInt16* ptr)
        {
            this.ptr = ptr;
        }

        /// <summary>
        /// EmbeddedのStatusを取得します。
        /// </summary>        
        public unsafe Enums.InputEmbeddedStatus EmbStatus { get { return Helper.Int32ToEnum<Enums.InputEmbeddedStatus>(*(ptr)); } }
    }
}
