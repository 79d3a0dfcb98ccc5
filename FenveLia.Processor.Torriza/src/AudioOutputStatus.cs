/*
 * Maps output-side audio status words in a TORRIZA_STATUS_V2 block to typed enum views, one per
 * output channel. AudioOutputStatus builds each list on first access by stepping through a range
 * of 16-bit words, creating one small wrapper per word, and then caches the read-only list. The
 * wrappers keep only a pointer and convert their word through Helper.Int32ToEnum on every read, so
 * a cached list stays current. MADI has its own wrapper over a TORRIZA_96MADI_STAT_V2 section,
 * which holds one overall status word plus a per-channel list. The status pointer must outlive
 * every wrapper.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.Processor.Torriza
{
    public sealed class AudioOutputStatus
    {
        /// <summary>
        /// Base for every offset in this class. It is readonly, so an instance always reads the
        /// same block.
        /// </summary>
        private readonly unsafe TORRIZA_STATUS_V2* status_;

        /// <summary>
        /// List fields stay null until their property is first read; after that the same collection
        /// is returned each time.
        /// </summary>
        private ReadOnlyCollection<AudioOutputStatusEmbedded> emb1_;
        private ReadOnlyCollection<AudioOutputStatusEmbedded> emb2_;
        private ReadOnlyCollection<AudioOutputStatusHdmi> hdmi_;
        private ReadOnlyCollection<AudioOutputStatusAes> aes_;
        private ReadOnlyCollection<AudioOutputStatusAes> option_aes_;
        private ReadOnlyCollection<AudioOutputStatusAnalog> slot_b_analog_;
        private ReadOnlyCollection<AudioOutputStatusAnalog> slot_c_analog_;
        /// <summary>
        /// A single object rather than a list, because the MADI wrapper exposes its own per-channel
        /// list.
        /// </summary>
        private AudioOutputStatusMadi option_madi_;
        private ReadOnlyCollection<AudioOutputStatusDante> option_dante_;

        internal unsafe AudioOutputStatus(TORRIZA_STATUS_V2* status)
        {
            status_ = status;
        }

        public IReadOnlyList<AudioOutputStatusEmbedded> Emb1Statuses
        {
            get
            {
                if (emb1_ == null)
                {
                    unsafe
                    {
                        var statuses = new List<AudioOutputStatusEmbedded>();
                        // The bounds are word indices multiplied by 2 to get byte offsets. Words
                        // 570 through 601 give 32 entries.
                        for (int i = 570 * 2; i < 602 * 2; i += 2)
                        {
                            statuses.Add(new AudioOutputStatusEmbedded((ushort*)((byte*)status_ + i)));
                        }

                        emb1_ = new ReadOnlyCollection<AudioOutputStatusEmbedded>(statuses);
                    }
                }

                return emb1_;
            }
        }

        public IReadOnlyList<AudioOutputStatusEmbedded> Emb2Statuses
        {
            get
            {
                if (emb2_ == null)
                {
                    unsafe
                    {
                        var statuses = new List<AudioOutputStatusEmbedded>();
                        // Words 634 through 649 give 16 entries.
                        for (int i = 634 * 2; i < 650 * 2; i += 2)
                        {
                            statuses.Add(new AudioOutputStatusEmbedded((ushort*)((byte*)status_ + i)));
                        }

                        emb2_ = new ReadOnlyCollection<AudioOutputStatusEmbedded>(statuses);
                    }
                }

                return emb2_;
            }
        }

        public IReadOnlyList<AudioOutputStatusHdmi> HdmiStatuses
        {
            get
            {
                if (hdmi_ == null)
                {
                    unsafe
                    {
                        var statuses = new List<AudioOutputStatusHdmi>();
                        // Words 1086 through 1093 give 8 entries. The next word, 1094, is the one
                        // HdmiSelectedFs reads.
                        for (int i = 1086 * 2; i < 1094 * 2; i += 2)
                        {
                            statuses.Add(new AudioOutputStatusHdmi((ushort*)((byte*)status_ + i)));
                        }

                        hdmi_ = new ReadOnlyCollection<AudioOutputStatusHdmi>(statuses);
                    }
                }

                return hdmi_;
            }
        }

        public HdmiSelectedFs HdmiSelectedFs
        {
            get
            {
                unsafe
                {
                    // Not cached: the value is read and converted on every access, and the ushort
                    // widens to int for the conversion.
                    return Helper.Int32ToEnum<HdmiSelectedFs>(*(ushort*)((byte*)status_ + 1094 * 2));
                }
            }
        }

        public IReadOnlyList<AudioOutputStatusAes> AesStatuses
        {
            get
            {
                if (aes_ == null)
                {
                    unsafe
                    {
                        var statuses = new List<AudioOutputStatusAes>();
                        // Words 674 through 681 give 8 entries.
                        for (int i = 674 * 2; i < 682 * 2; i += 2)
                        {
                            statuses.Add(new AudioOutputStatusAes((ushort*)((byte*)status_ + i)));
                        }

                        aes_ = new ReadOnlyCollection<AudioOutputStatusAes>(statuses);
                    }
                }

                return aes_;
            }
        }

        public IReadOnlyList<AudioOutputStatusAes> OptionAesStatuses
        {
            get
            {
                if (option_aes_ == null)
                {
                    unsafe
                    {
                        var statuses = new List<AudioOutputStatusAes>();
                        // Words 1000 through 1007 give 8 entries, using the same wrapper type as
                        // AesStatuses.
                        for (int i = 1000 * 2; i < 1008 * 2; i += 2)
                        {
                            statuses.Add(new AudioOutputStatusAes((ushort*)((byte*)status_ + i)));
                        }

                        option_aes_ = new ReadOnlyCollection<AudioOutputStatusAes>(statuses);
                    }
                }

                return option_aes_;
            }
        }

        public IReadOnlyList<AudioOutputStatusAnalog> SlotBAnalogStatuses
        {
            get
            {
                if (slot_b_analog_ == null)
                {
                    unsafe
                    {
                        var statuses = new List<AudioOutputStatusAnalog>();
                        // Words 4096 through 4099 give 4 entries. SlotCAnalogStatuses uses 4104
                        // through 4107, leaving four words between the two ranges.
                        for (int i = 4096 * 2; i < 4100 * 2; i += 2)
                        {
                            statuses.Add(new AudioOutputStatusAnalog((ushort*)((byte*)status_ + i)));
                        }

                        slot_b_analog_ = new ReadOnlyCollection<AudioOutputStatusAnalog>(statuses);
                    }
                }

                return slot_b_analog_;
            }
        }

        public IReadOnlyList<AudioOutputStatusAnalog> SlotCAnalogStatuses
        {
            get
            {
                if (slot_c_analog_ == null)
                {
                    unsafe
                    {
                        var statuses = new List<AudioOutputStatusAnalog>();
                        for (int i = 4104 * 2; i < 4108 * 2; i += 2)
                        {
                            statuses.Add(new AudioOutputStatusAnalog((ushort*)((byte*)status_ + i)));
                        }

                        slot_c_analog_ = new ReadOnlyCollection<AudioOutputStatusAnalog>(statuses);
                    }
                }

                return slot_c_analog_;
            }
        }

        public AudioOutputStatusMadi OptionMadiStatuses
        {
            get
            {
                if (option_madi_ == null)
                {
                    unsafe
                    {
                        // Offset 12312 is already a byte offset, unlike the word-indexed ranges
                        // above, and one wrapper is cached instead of a list.
                        option_madi_ = new AudioOutputStatusMadi((TORRIZA_96MADI_STAT_V2*)((byte*)status_ + 12312));
                    }
                }

                return option_madi_;
            }
        }

        public IReadOnlyList<AudioOutputStatusDante> OptionDanteStatuses
        {
            get
            {
                if (option_dante_ == null)
                {
                    unsafe
                    {
                        var statuses = new List<AudioOutputStatusDante>();
                        // Words 6449 through 6480, bytes 12898 to 12960, give 32 entries.
                        for (int i = 6449 * 2; i < 6481 * 2; i += 2)
                        {
                            statuses.Add(new AudioOutputStatusDante((ushort*)((byte*)status_ + i)));
                        }

                        option_dante_ = new ReadOnlyCollection<AudioOutputStatusDante>(statuses);
                    }
                }

                return option_dante_;
            }
        }
    }

    /// <summary>
    /// Like the other single-word wrappers below, this class holds one word pointer and caches
    /// nothing.
    /// </summary>
    public sealed class AudioOutputStatusEmbedded
    {
        private unsafe ushort* ptr;

        internal unsafe AudioOutputStatusEmbedded(ushort* ptr)
        {
            this.ptr = ptr;
        }

        public unsafe OutputEmbeddedStatus EmbStatus
        {
            // The ushort widens to int for Helper.Int32ToEnum, and the conversion runs on every
            // call.
            get { return Helper.Int32ToEnum<OutputEmbeddedStatus>(*ptr); }
        }
    }

    public sealed class AudioOutputStatusHdmi
    {
        private unsafe ushort* ptr;

        internal unsafe AudioOutputStatusHdmi(ushort* ptr)
        {
            this.ptr = ptr;
        }

        public unsafe OutputHdmiAudioStatus HdmiStatus
        {
            get { return Helper.Int32ToEnum<OutputHdmiAudioStatus>(*ptr); }
        }
    }

    public sealed class AudioOutputStatusAes
    {
        private unsafe ushort* ptr;

        internal unsafe AudioOutputStatusAes(ushort* ptr)
        {
            this.ptr = ptr;
        }

        public unsafe OutputAesStatus AesStatus
        {
            get { return Helper.Int32ToEnum<OutputAesStatus>(*ptr); }
        }
    }

    public sealed class AudioOutputStatusAnalog
    {
        private unsafe ushort* ptr_;

        internal unsafe AudioOutputStatusAnalog(ushort* ptr)
        {
            ptr_ = ptr;
        }

        public unsafe AnalogAudioOutputStatus AnalogStatus
        {
            get { return Helper.Int32ToEnum<AnalogAudioOutputStatus>(*ptr_); }
        }
    }

    public sealed class AudioOutputStatusMadi
    {
        /// <summary>
        /// Base of the MADI section. OutputStatus and OutputChStatus offsets are relative to this
        /// pointer, not to the whole status block.
        /// </summary>
        private readonly unsafe TORRIZA_96MADI_STAT_V2* stat;

        private ReadOnlyCollection<AudioOutputStatusMadiCh> ch_;

        internal unsafe AudioOutputStatusMadi(TORRIZA_96MADI_STAT_V2* stat)
        {
            this.stat = stat;
        }

        /// <summary>
        /// The overall MADI output state is word 65 of the MADI section, at byte offset 130.
        /// </summary>
        public unsafe MadiOutputStatus OutputStatus
        {
            get { return Helper.Int32ToEnum<MadiOutputStatus>(*(ushort*)((byte*)stat + 65 * 2)); }
        }

        public IReadOnlyList<AudioOutputStatusMadiCh> OutputChStatus
        {
            get
            {
                if (ch_ == null)
                {
                    unsafe
                    {
                        var statuses = new List<AudioOutputStatusMadiCh>();
                        // Words 66 through 129 of the MADI section give 64 channel entries,
                        // directly after the overall status word.
                        for (int i = 66 * 2; i < 130 * 2; i += 2)
                        {
                            statuses.Add(new AudioOutputStatusMadiCh((ushort*)((byte*)stat + i)));
                        }

                        ch_ = new ReadOnlyCollection<AudioOutputStatusMadiCh>(statuses);
                    }
                }

                return ch_;
            }
        }
    }

    public sealed class AudioOutputStatusDante
    {
        private unsafe ushort* ptr;

        internal unsafe AudioOutputStatusDante(ushort* ptr)
        {
            this.ptr = ptr;
        }

        public unsafe OutputDanteStatus DanteStatus
        {
            get { return Helper.Int32ToEnum<OutputDanteStatus>(*ptr); }
        }
    }

    /// <summary>
    /// Same single-word pattern as the other output wrappers; one instance is created per MADI
    /// channel.
    /// </summary>
    public sealed class AudioOutputStatusMadiCh
    {
        private unsafe ushort* ptr_;

        internal unsafe AudioOutputStatusMadiCh(ushort* ptr)
        {
            ptr_ = ptr;
        }

        public unsafe MadiOutputChannelStatus MadiChStatus
        {
            get { return Helper.Int32ToEnum<MadiOutputChannelStatus>(*ptr_); }
        }
    }
}
