/*
 * Exposes audio phase status for one group, chosen by index. It provides sixteen per-channel
 * warning and error values read from a TORRIZA_STATUS_V2 block, plus a reset value held in a
 * TORRIZA_TRIGGER_V2 block. The item list is built once and cached, while each item reads its
 * values straight from memory on every access. Reset reads and writes the index-th entry of
 * AudioPhaseReset, and writes go through CoreParameter.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
    public sealed class AudioPhaseStatus
    {
        private readonly unsafe TORRIZA_STATUS_V2* status;
        private int index;

        private CoreParameter core;
        private unsafe TORRIZA_TRIGGER_V2* trig;
        private ReadOnlyCollection<AudioPhaseStatusItem> count;

        internal unsafe AudioPhaseStatus(CoreParameter core, int index, TORRIZA_STATUS_V2* status, TORRIZA_TRIGGER_V2* trig)
        {
            this.status = status;
            this.index = index;
            this.core = core;
            this.trig = trig;
        }

        public IReadOnlyList<AudioPhaseStatusItem> Count
        {
            get
            {
                if (count == null)
                {
                    unsafe
                    {
                        var infos = new List<AudioPhaseStatusItem>();
                        // Builds items for channels 0 through 15, and every item shares this
                        // object's index.
                        for (int i = 0; i < 2 * 8; i += 1)
                        {
                            infos.Add(new AudioPhaseStatusItem(status, index, i));
                        }

                        count = new ReadOnlyCollection<AudioPhaseStatusItem>(infos);
                    }
                }

                return count;
            }
        }

        public int Reset
        {
            get
            {
                unsafe
                {
                    // The getter limits the stored value with Helper.Clip to the same 0..7 bounds
                    // that the setter passes to SetValue.
                    return Helper.Clip(trig->AudioPhaseReset[index], 0, 7);
                }
            }
            set
            {
                unsafe
                {
                    // Passes the field's address with a 0..7 range, so reads and writes share the
                    // same limits.
                    core.SetValue(&trig->AudioPhaseReset[index], value, 0, 7);
                }
            }
        }
    }

    public sealed class AudioPhaseStatusItem
    {
        private readonly unsafe TORRIZA_STATUS_V2* status;
        private int index;
        private int channel;

        internal unsafe AudioPhaseStatusItem(TORRIZA_STATUS_V2* status, int index, int channel)
        {
            this.status = status;
            this.index = index;
            this.channel = channel;
        }

        public int Warning
        {
            get
            {
                unsafe
                {
                    // The word position is index*16+channel. For index 1 and channel 3 that is 19,
                    // giving byte 2254+38=2292. The ushort result lies between 0 and 65535.
                    return *(ushort*)((byte*)status + 2254 + (index * 16 + channel) * 2);
                }
            }
        }

        public int Error
        {
            get
            {
                unsafe
                {
                    // Uses the same position scheme from base 2190, so index 1 and channel 3 give
                    // byte 2228. The two bases are 64 bytes apart, room for 32 words, which covers
                    // index 0 and 1.
                    return *(ushort*)((byte*)status + 2190 + (index * 16 + channel) * 2);
                }
            }
        }
    }
}
