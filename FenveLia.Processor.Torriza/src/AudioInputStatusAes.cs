/*
 * Wraps one 16-bit AES input status word and converts it to the InputAesStatus enum each time
 * AesStatus is read, so no value is ever cached.
 */
using System;
using Enums = FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// AES入力オーディオのステータスを取得します
    /// </summary>
    public sealed class AudioInputStatusAes
    {
        private unsafe UInt16* ptr;

        internal unsafe AudioInputStatusAes(UInt16* ptr)
        {
            this.ptr = ptr;
        }

        /// <summary>
        /// AesStatusを取得します。
        /// </summary>
        public unsafe Enums.InputAesStatus AesStatus { get { return Helper.Int32ToEnum<Enums.InputAesStatus>(*ptr); } }
    }
}
