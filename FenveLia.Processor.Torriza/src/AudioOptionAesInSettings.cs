/*
 * Gives access to option AES input settings kept at fixed byte offsets of the whole parameter
 * struct: terminal settings, hysteresis and polarity. Each list is created on first access and
 * then cached. Its wrappers keep only the address and the shared CoreParameter, so reads and
 * writes go to the live buffer.
 */
using System;
using System.Collections.Generic;
using Enums = FenveLia.TORRIZA.Enums;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// Option AES入力オーディオの設定を行います。
    /// </summary>
    public class AudioOptionAesInSettings
    {
        private CoreParameter core;
        unsafe private TORRIZA_PARAM_V2* param;
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioAesTerminalSetting> aesTerminalSetting;
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioHysteresis> hysteresis;
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioPolarity> polarity;

        internal unsafe AudioOptionAesInSettings(CoreParameter core, TORRIZA_PARAM_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioAesTerminalSetting> AesTerminalSettings
        {
            get
            {
                // Offsets here count from the start of TORRIZA_PARAM_V2 itself, not from an audio
                // sub-block as in AudioFsInputSettings, which is why they are so large.
                if (aesTerminalSetting == null)
                {
                    var list = new List<AudioAesTerminalSetting>();
                    int i;
                    // Bytes 33874 and 33876 give two terminal-setting entries.
                    for (i = 33874; i < 33878; i += 2)
                    {
                        list.Add(new AudioAesTerminalSetting(core, (UInt16*)((byte*)param + i)));
                    }
                    aesTerminalSetting = new System.Collections.ObjectModel.ReadOnlyCollection<AudioAesTerminalSetting>(list);
                }
                return aesTerminalSetting;
            }
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioHysteresis> Hysteresises
        {
            get
            {
                if (hysteresis == null)
                {
                    var list = new List<AudioHysteresis>();
                    int i;
                    // Bytes 33792 to 33798 give four hysteresis entries.
                    for (i = 33792; i < 33800; i += 2)
                    {
                        list.Add(new AudioHysteresis(core, (UInt16*)((byte*)param + i)));
                    }
                    hysteresis = new System.Collections.ObjectModel.ReadOnlyCollection<AudioHysteresis>(list);
                }
                return hysteresis;
            }
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioPolarity> Polarities
        {
            get
            {
                if (polarity == null)
                {
                    var list = new List<AudioPolarity>();
                    int i;
                    // Bytes 33852 to 33866 give eight polarity entries.
                    for (i = 33852; i < 33868; i += 2)
                    {
                        list.Add(new AudioPolarity(core, (UInt16*)((byte*)param + i)));
                    }
                    polarity = new System.Collections.ObjectModel.ReadOnlyCollection<AudioPolarity>(list);
                }
                return polarity;
            }
        }
    }    
}
