/*
 * Gives a read-only view over a status struct, grouping its per-input status words into lists by
 * input type: embedded (two groups), AES, option AES, two analog slots, MADI and Dante. Unlike the
 * settings classes, it keeps no CoreParameter and offers no setters. Every list is built once on
 * first access and then cached. The wrappers inside hold pointers, so their properties read the
 * current status on each access rather than a snapshot.
 */
using System;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
    public sealed class AudioInputStatus
    {
        /// <summary>
        /// Set once in the constructor. The struct memory is owned elsewhere and must outlive this
        /// object and every wrapper it hands out.
        /// </summary>
        readonly unsafe TORRIZA_STATUS_V2* status_;
        System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusEmbedded> emb1_;
        System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusEmbedded> emb2_;
        System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusAes> aes_;
        System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusAes> option_aes_;
        System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusAnalog> slot_b_analog_;
        System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusAnalog> slot_c_analog_;
        AudioInputStatusMadi option_madi_;
        System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusDante> option_dante_;

        internal unsafe AudioInputStatus(TORRIZA_STATUS_V2* status)
        {
            status_ = status;
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioInputStatusEmbedded> Emb1Statuses
        {
            get
            {
                // This null check is not locked. Two threads that reach it together may each build
                // a list, and both lists wrap the same addresses.
                if (emb1_ == null)
                {
                    var list = new List<AudioInputStatusEmbedded>();
                    int i;
                    // Bytes 1076 to 1138 in 2-byte steps give 32 embedded entries.
                    for (i = 1076; i < 1140; i += 2)
                    {
                        list.Add(new AudioInputStatusEmbedded((UInt16*)((byte*)status_ + i)));
                    }
                    emb1_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusEmbedded>(list);
                }
                return emb1_;
            }
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioInputStatusEmbedded> Emb2Statuses
        {
            get
            {
                if (emb2_ == null)
                {
                    var list = new List<AudioInputStatusEmbedded>();
                    int i;
                    // Bytes 1204 to 1234 give 16 entries, half as many as the first embedded
                    // group.
                    for (i = 1204; i < 1236; i += 2)
                    {
                        list.Add(new AudioInputStatusEmbedded((UInt16*)((byte*)status_ + i)));
                    }
                    emb2_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusEmbedded>(list);
                }
                return emb2_;
            }
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioInputStatusAes> AesStatuses
        {
            get
            {
                if (aes_ == null)
                {
                    var list = new List<AudioInputStatusAes>();
                    int i;
                    // Bytes 1332 to 1346 give 8 AES entries.
                    for (i = 1332; i < 1348; i += 2)
                    {
                        list.Add(new AudioInputStatusAes((UInt16*)((byte*)status_ + i)));
                    }
                    aes_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusAes>(list);
                }
                return aes_;
            }
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioInputStatusAes> OptionAesStatuses
        {
            get
            {
                if (option_aes_ == null)
                {
                    var list = new List<AudioInputStatusAes>();
                    int i;
                    // Bytes 1984 to 1998 give 8 entries, using the same AES wrapper as the
                    // built-in inputs.
                    for (i = 1984; i < 2000; i += 2)
                    {
                        list.Add(new AudioInputStatusAes((UInt16*)((byte*)status_ + i)));
                    }
                    option_aes_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusAes>(list);
                }
                return option_aes_;
            }
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioInputStatusAnalog> SlotBAnalogStatuses
        {
            get
            {
                if (slot_b_analog_ == null)
                {
                    var list = new System.Collections.Generic.List<AudioInputStatusAnalog>();
                    int i;
                    // Bytes 8184 to 8190 give 4 analog entries for slot B.
                    for (i = 8184; i < 8192; i += 2)
                    {
                        list.Add(new AudioInputStatusAnalog((UInt16*)((byte*)status_ + i)));
                    }
                    slot_b_analog_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusAnalog>(list);
                }
                return slot_b_analog_;
            }
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioInputStatusAnalog> SlotCAnalogStatuses
        {
            get
            {
                if (slot_c_analog_ == null)
                {
                    var list = new List<AudioInputStatusAnalog>();
                    int i;
                    // Bytes 8200 to 8206 give 4 entries for slot C, laid out like slot B but 16
                    // bytes further on.
                    for (i = 8200; i < 8208; i += 2)
                    {
                        list.Add(new AudioInputStatusAnalog((UInt16*)((byte*)status_ + i)));
                    }
                    slot_c_analog_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusAnalog>(list);
                }
                return slot_c_analog_;
            }
        }

        /// <summary>
        /// Madiの情報を取得します。
        /// </summary>
        public unsafe AudioInputStatusMadi OptionMadiStatuses
        {
            get
            {
                if (option_madi_ == null)
                {
                    // Creates a single object, not a list, which reads its own overall and
                    // per-channel words starting at byte 12312.
                    option_madi_ = new AudioInputStatusMadi((TORRIZA_96MADI_STAT_V2*)((byte*)status_ + 12312));
                }
                return option_madi_;
            }
        }

        /// <summary>
        /// Danteの情報を取得します。
        /// </summary>
        public unsafe System.Collections.Generic.IReadOnlyList<AudioInputStatusDante> OptionDanteStatuses
        {
            get
            {
                if (option_dante_ == null)
                {
                    var list = new List<AudioInputStatusDante>();
                    int i;
                    // Bytes 12834 to 12896 give 32 Dante entries.
                    for (i = 12834; i < 12898; i += 2)
                    {
                        list.Add(new AudioInputStatusDante((UInt16*)((byte*)status_ + i)));
                    }
                    option_dante_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioInputStatusDante>(list);
                }
                return option_dante_;
            }
        }
    }
}
