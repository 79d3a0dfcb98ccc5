/*
 * Gives a read-only wrapper over a single Dante input status word, which DanteStatus dereferences
 * and converts to InputDanteStatus at every access. AudioInputStatus creates 32 of these.
 */
using System;
using Enums = FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// Dante入力オーディオのステータスを取得します
    /// </summary>
    public sealed class AudioInputStatusDante
    {
        unsafe UInt16* ptr;

        internal unsafe AudioInputStatusDante(UInt16* ptr)
        {
            this.ptr = ptr;
        }

        /// <summary>
        /// DanteStatusを取得します。
        /// </summary>
        public unsafe Enums.InputDanteStatus DanteStatus { get { return Helper.Int32ToEnum<Enums.InputDanteStatus>(*ptr); } }
    }
}
