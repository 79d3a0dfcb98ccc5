/*
 * Reads MADI input status from a block whose first 16-bit word is the overall input state and
 * whose following words are per-channel states. The overall state is read live on each call. The
 * per-channel list is built once and cached, but its wrappers also read live.
 */
using System;
using Enums = FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// Madi入力オーディオのステータスを取得します
    /// </summary>
    public sealed class AudioInputStatusMadi
    {
        readonly unsafe TORRIZA_96MADI_STAT_V2* stat;
        System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusMadiCh> ch_;

        internal unsafe AudioInputStatusMadi(TORRIZA_96MADI_STAT_V2 *stat)
        {
            this.stat = stat;
        }

        /// <summary>
        /// InputStatusを取得します。
        /// </summary>
        public unsafe Enums.MadiInputStatus InputStatus { get { return Helper.Int32ToEnum<Enums.MadiInputStatus>(*(UInt16*)stat); } }

        /// <summary>
        /// Inputチャンネルごと(64)のStatusを取得します。
        /// </summary>
        public unsafe System.Collections.Generic.IReadOnlyList<AudioInputStatusMadiCh> InputChStatus
        {
            get
            {
                if (ch_ == null)
                {
                    var list = new System.Collections.Generic.List<AudioInputStatusMadiCh>();
                    int i;
                    AudioInputStatusMadiCh AudioInputStatusMadiCh;
                    // i runs 0, 2, … 126, which gives 64 channel wrappers at bytes 2 through 128
                    // of the block.
                    for (i = 0; i < 128; i += 2)
                    {
                        AudioInputStatusMadiCh = new AudioInputStatusMadiCh((UInt16*)((byte*)stat + i + 2));
                        list.Add(AudioInputStatusMadiCh);
                    }
                    ch_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusMadiCh>(list);
                }
                return ch_;
            }
        }
    }
}
