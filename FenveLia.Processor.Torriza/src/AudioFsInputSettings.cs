/*
 * Gives one FS input, chosen by index, access to its demux settings and its polarity switches
 * inside a shared audio parameter block. Both are built on first use and cached for the lifetime
 * of this object.
 */
using System;
using System.Collections.Generic;
using Enums = FenveLia.TORRIZA.Enums;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// FS入力オーディオの設定を行います
    /// </summary>
    public class AudioFsInputSettings
    {
        private CoreParameter core;
        unsafe private TORRIZA_AUDIO_V2* param;
        private System.UInt16 index;
        private AudioDemux demux;
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioPolarity> polarity;

        internal unsafe AudioFsInputSettings(CoreParameter core, TORRIZA_AUDIO_V2* param, UInt16 index)
        {
            this.core = core;
            this.param = param;
            this.index = index;
        }

        public unsafe AudioDemux Demux
        {
            get
            {
                if (demux == null)
                {
                    // Each index's demux block starts 16 bytes after the previous one, so index 1
                    // starts at byte 16.
                    demux = new AudioDemux(core, (TORRIZA_AUDIO_DEMUX_V2*)((byte*)this.param + index * 16));
                }
                return demux;
            }
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioPolarity> Polarities
        {
            get
            {
                if (polarity == null)
                {
                    var list = new List<AudioPolarity>();
                    int limit, i;
                    // Index 0 gets 32 polarity entries and index 1 gets 16. For index 2 or higher,
                    // limit is zero or negative, the loop is skipped and the list stays empty.
                    limit = (2 - index) * 16;
                    i = 0;
                    if (0 < limit)
                    {
                        do
                        {
                            // The byte offset is 100 + 2*(32*index + i). Index 0 covers bytes 100
                            // to 162, and index 1 starts at byte 164, right after index 0's last
                            // entry.
                            list.Add(new AudioPolarity(core, (UInt16*)((byte*)param + (((index << 5) + i) << 1) + 100)));
                            i += 1;
                        }
                        while (i < limit);
                    }
                    polarity = new System.Collections.ObjectModel.ReadOnlyCollection<AudioPolarity>(list);
                }
                return polarity;
            }
        }
    }
}
