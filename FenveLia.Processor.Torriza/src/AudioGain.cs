/*
 * Exposes per-output audio gain settings as AudioGainItem wrappers placed at fixed byte offsets
 * inside one shared TORRIZA_PARAM_V2 block. The constructor only stores the CoreParameter and the
 * raw pointer. Each property builds its wrapper or list on first read, caches it in its field and
 * returns that same instance afterwards. Every wrapper receives the same CoreParameter, so all of
 * them share one CoreParameter instance. The param pointer must stay valid for as long as this
 * object or any wrapper it has returned is in use.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.Processor.Torriza
{
    public class AudioGain
    {
        /// <summary>
        /// This class never uses the CoreParameter itself; it only passes it to every AudioGainItem
        /// it creates.
        /// </summary>
        private CoreParameter core_;

        /// <summary>
        /// Base address for every offset below. It is a raw pointer that this class does not
        /// allocate, so the memory must outlive this object.
        /// </summary>
        private unsafe TORRIZA_PARAM_V2* param_;

        /// <summary>
        /// Cached wrappers; null means not built yet. Once a field is set it is never replaced, so
        /// callers can hold on to the returned objects.
        /// </summary>
        private ReadOnlyCollection<AudioGainItem> emb1_;
        private AudioGainItem emb2_;
        private AudioGainItem aes_;
        private AudioGainItem option_aes_;
        private AudioGainItem slot_b_analog_;
        private AudioGainItem slot_c_analog_;
        private ReadOnlyCollection<AudioGainItem> option_madi_;
        private ReadOnlyCollection<AudioGainItem> option_dante_;

        internal unsafe AudioGain(CoreParameter core, TORRIZA_PARAM_V2* param)
        {
            core_ = core;
            param_ = param;
        }

        public IReadOnlyList<AudioGainItem> Emb1
        {
            get
            {
                if (emb1_ == null)
                {
                    unsafe
                    {
                        var infos = new List<AudioGainItem>();
                        // Builds two items, at byte offsets 17456 and 17492, 36 bytes apart. Emb2
                        // at 17528 and AES at 17564 continue that 36-byte spacing right after the
                        // pair.
                        for (int i = 17456; i < 17456 + 2 * 36; i += 36)
                        {
                            // The trailing count is passed through to AudioGainItem unchanged;
                            // this class does not read it.
                            infos.Add(new AudioGainItem(core_, (TORRIZA_AUDIO_GAIN_ITEM_V2*)((byte*)param_ + i), 16));
                        }

                        // The list is wrapped read-only so callers cannot add entries to or remove
                        // entries from the cached list.
                        emb1_ = new ReadOnlyCollection<AudioGainItem>(infos);
                    }
                }

                return emb1_;
            }
        }

        public AudioGainItem Emb2
        {
            get
            {
                if (emb2_ == null)
                {
                    unsafe
                    {
                        emb2_ = new AudioGainItem(core_, (TORRIZA_AUDIO_GAIN_ITEM_V2*)((byte*)param_ + 17528), 16);
                    }
                }

                return emb2_;
            }
        }

        public AudioGainItem AES
        {
            get
            {
                if (aes_ == null)
                {
                    unsafe
                    {
                        aes_ = new AudioGainItem(core_, (TORRIZA_AUDIO_GAIN_ITEM_V2*)((byte*)param_ + 17564), 8);
                    }
                }

                return aes_;
            }
        }

        public AudioGainItem OptionAes
        {
            get
            {
                if (option_aes_ == null)
                {
                    unsafe
                    {
                        option_aes_ = new AudioGainItem(core_, (TORRIZA_AUDIO_GAIN_ITEM_V2*)((byte*)param_ + 33816), 8);
                    }
                }

                return option_aes_;
            }
        }

        public AudioGainItem SlotBAnalog
        {
            get
            {
                if (slot_b_analog_ == null)
                {
                    unsafe
                    {
                        slot_b_analog_ = new AudioGainItem(core_, (TORRIZA_AUDIO_GAIN_ITEM_V2*)((byte*)param_ + 34372), 4);
                    }
                }

                return slot_b_analog_;
            }
        }

        public AudioGainItem SlotCAnalog
        {
            get
            {
                if (slot_c_analog_ == null)
                {
                    unsafe
                    {
                        slot_c_analog_ = new AudioGainItem(core_, (TORRIZA_AUDIO_GAIN_ITEM_V2*)((byte*)param_ + 38980), 4);
                    }
                }

                return slot_c_analog_;
            }
        }

        public IReadOnlyList<AudioGainItem> OptionMadi
        {
            get
            {
                if (option_madi_ == null)
                {
                    unsafe
                    {
                        var infos = new List<AudioGainItem>();
                        // Two items, at 34880 and 34916; each is an AudioGainItemMadi stored under
                        // its base type AudioGainItem.
                        for (int i = 34880; i < 34880 + 2 * 36; i += 36)
                        {
                            TORRIZA_PARAM_V2* param = param_;
                            // The item pointer moves with i, but the final short pointer stays
                            // fixed at 34880. Both items therefore share one short value at the
                            // start of the first item.
                            infos.Add(new AudioGainItemMadi(core_, (TORRIZA_AUDIO_GAIN_ITEM_V2*)((byte*)param + i), 16, (short*)((byte*)param + 34880)));
                        }

                        option_madi_ = new ReadOnlyCollection<AudioGainItem>(infos);
                    }
                }

                return option_madi_;
            }
        }

        public IReadOnlyList<AudioGainItem> OptionDante
        {
            get
            {
                if (option_dante_ == null)
                {
                    unsafe
                    {
                        var infos = new List<AudioGainItem>();
                        // Same pattern as OptionMadi from base 35392: items at 35392 and 35428,
                        // and both get a short pointer to 35392.
                        for (int i = 35392; i < 35392 + 2 * 36; i += 36)
                        {
                            TORRIZA_PARAM_V2* param = param_;
                            infos.Add(new AudioGainItemMadi(core_, (TORRIZA_AUDIO_GAIN_ITEM_V2*)((byte*)param + i), 16, (short*)((byte*)param + 35392)));
                        }

                        option_dante_ = new ReadOnlyCollection<AudioGainItem>(infos);
                    }
                }

                return option_dante_;
            }
        }
    }
}
