/*
 * Gives read-only access to additional output delay values stored in a TORRIZA_STATUS_V2 block.
 * AudioOutputDelayStatus creates one TimeSpanStatus per output at a fixed byte offset the first
 * time it is asked, then caches it. TimeSpanStatus reads its seven short fields straight from
 * memory on each access, so a cached wrapper still shows current values. Nothing here writes to
 * the status block. The status pointer must stay valid while any returned wrapper is in use.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.Processor.Torriza
{
    public class AudioOutputDelayStatus
    {
        /// <summary>
        /// Base for all offsets. It is readonly, so the block an instance looks at never changes
        /// after construction.
        /// </summary>
        private readonly unsafe TORRIZA_STATUS_V2* sts_;

        /// <summary>
        /// Each cache field stays null until its property is first read and is never reassigned
        /// afterwards.
        /// </summary>
        private TimeSpanStatus fs1_delay;
        private TimeSpanStatus fs2_delay;
        private TimeSpanStatus aes_delay;
        private TimeSpanStatus opt_aes_delay;
        private ReadOnlyCollection<TimeSpanStatus> analog_delay_;
        private TimeSpanStatus madi_delay;
        private TimeSpanStatus dante_delay;

        internal unsafe AudioOutputDelayStatus(TORRIZA_STATUS_V2* sts)
        {
            sts_ = sts;
        }

        public TimeSpanStatus Fs1AdditionalDelay
        {
            get
            {
                if (fs1_delay == null)
                {
                    unsafe
                    {
                        fs1_delay = new TimeSpanStatus((TORRIZA_V2_TIME_SPAN*)((byte*)sts_ + 8264));
                    }
                }

                return fs1_delay;
            }
        }

        public TimeSpanStatus Fs2AdditionalDelay
        {
            get
            {
                if (fs2_delay == null)
                {
                    unsafe
                    {
                        fs2_delay = new TimeSpanStatus((TORRIZA_V2_TIME_SPAN*)((byte*)sts_ + 10312));
                    }
                }

                return fs2_delay;
            }
        }

        public TimeSpanStatus AesAdditionalDelay
        {
            get
            {
                if (aes_delay == null)
                {
                    unsafe
                    {
                        // AES, option AES, the two analog entries and MADI sit back to back, 14
                        // bytes apart: 12636, 12650, 12664, 12678 and 12692.
                        aes_delay = new TimeSpanStatus((TORRIZA_V2_TIME_SPAN*)((byte*)sts_ + 12636));
                    }
                }

                return aes_delay;
            }
        }

        public TimeSpanStatus OptAesAdditionalDelay
        {
            get
            {
                if (opt_aes_delay == null)
                {
                    unsafe
                    {
                        opt_aes_delay = new TimeSpanStatus((TORRIZA_V2_TIME_SPAN*)((byte*)sts_ + 12650));
                    }
                }

                return opt_aes_delay;
            }
        }

        public IReadOnlyList<TimeSpanStatus> AnalogAdditionalDelay
        {
            get
            {
                if (analog_delay_ == null)
                {
                    unsafe
                    {
                        var infos = new List<TimeSpanStatus>();
                        // Two entries, at 12664 and 12678. The 14-byte step equals the seven
                        // 2-byte fields that TimeSpanStatus reads.
                        for (int i = 12664; i < 12664 + 2 * 14; i += 14)
                        {
                            infos.Add(new TimeSpanStatus((TORRIZA_V2_TIME_SPAN*)((byte*)sts_ + i)));
                        }

                        analog_delay_ = new ReadOnlyCollection<TimeSpanStatus>(infos);
                    }
                }

                return analog_delay_;
            }
        }

        public TimeSpanStatus MadiAdditionalDelay
        {
            get
            {
                if (madi_delay == null)
                {
                    unsafe
                    {
                        madi_delay = new TimeSpanStatus((TORRIZA_V2_TIME_SPAN*)((byte*)sts_ + 12692));
                    }
                }

                return madi_delay;
            }
        }

        public TimeSpanStatus DanteAdditionalDelay
        {
            get
            {
                if (dante_delay == null)
                {
                    unsafe
                    {
                        // Dante lies outside the contiguous run above, at 12994. Fs1 and Fs2 are
                        // likewise separate, at 8264 and 10312.
                        dante_delay = new TimeSpanStatus((TORRIZA_V2_TIME_SPAN*)((byte*)sts_ + 12994));
                    }
                }

                return dante_delay;
            }
        }
    }

    /// <summary>
    /// Views 14 bytes as seven consecutive shorts: frames at offset 0, then lines, clocks, seconds,
    /// milliseconds, microseconds and nanoseconds at 2, 4, 6, 8, 10 and 12.
    /// </summary>
    public class TimeSpanStatus
    {
        /// <summary>
        /// Reads use fixed byte offsets from this pointer rather than the named members of
        /// TORRIZA_V2_TIME_SPAN.
        /// </summary>
        private readonly unsafe TORRIZA_V2_TIME_SPAN* param;

        internal unsafe TimeSpanStatus(TORRIZA_V2_TIME_SPAN* param)
        {
            this.param = param;
        }

        public short Frames
        {
            get
            {
                unsafe
                {
                    // Each getter dereferences the pointer again, so values follow updates to the
                    // status memory. There are no setters.
                    return *(short*)param;
                }
            }
        }

        public short Lines
        {
            get
            {
                unsafe
                {
                    return *(short*)((byte*)param + 2);
                }
            }
        }

        public short Clocks
        {
            get
            {
                unsafe
                {
                    return *(short*)((byte*)param + 4);
                }
            }
        }

        public short Seconds
        {
            get
            {
                unsafe
                {
                    return *(short*)((byte*)param + 6);
                }
            }
        }

        public short Milliseconds
        {
            get
            {
                unsafe
                {
                    return *(short*)((byte*)param + 8);
                }
            }
        }

        public short Microseconds
        {
            get
            {
                unsafe
                {
                    return *(short*)((byte*)param + 10);
                }
            }
        }

        public short Nanoseconds
        {
            get
            {
                unsafe
                {
                    return *(short*)((byte*)param + 12);
                }
            }
        }
    }
}
