/*
 * Exposes input-delay controls found at scattered offsets of the whole parameter struct. These are
 * a cached list of four delay items, two read-only FS delay status words, and two Dolby embedded
 * on/off flags that are written through CoreParameter.
 */
using System;
using System.Collections.Generic;
using FenveLia.TORRIZA;

namespace FenveLia.Processor.Torriza
{
    public class AudioInputDelay
    {
        private CoreParameter core;
        unsafe private TORRIZA_PARAM_V2* param;
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioInputDelayItem> inputDelay;

        internal unsafe AudioInputDelay(CoreParameter core, TORRIZA_PARAM_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioInputDelayItem> InputDelays
        {
            get
            {
                if (inputDelay == null)
                {
                    var list = new List<AudioInputDelayItem>();
                    int i, j, k;
                    TORRIZA_PARAM_V2* ptrPARAM;
                    k = 18480;  //in_delay_state = 18480 +40*i
                    j = 49200;  //delay_on_off = 49200 + 2*i
                    // The loop stops when j reaches 49208, so it runs four times. Item pointers at
                    // 18480, 18520, 18560 and 18600 are paired with on/off words at 49200, 49202,
                    // 49204 and 49206.
                    do
                    {
                        ptrPARAM = param;
                        list.Add(new AudioInputDelayItem(core, (TORRIZA_AUDIO_DELAY_ITEM_V2*)((byte*)ptrPARAM + k), (UInt16*)((byte*)ptrPARAM + j)));
                        j += 2;
                        k += 40;
                    } while (j < 49208);

                    inputDelay = new System.Collections.ObjectModel.ReadOnlyCollection<AudioInputDelayItem>(list);
                }
                return inputDelay;
            }
        }

        /// <summary>
        /// Int slot 13653 is byte 54612, and FS2 uses the next int at byte 54616. Both have getters
        /// only.
        /// </summary>
        public unsafe System.Int32 FS1DelayStatus { get { return *((int*)param + 13653); } }
        public unsafe System.Int32 FS2DelayStatus { get { return *((int*)param + 13654); } }

        public unsafe bool DolbyEmb1Enabled
        {
            // UInt16 slot 9320 is byte 18640. Any nonzero value reads as true.
            get { return Convert.ToBoolean(*((UInt16*)param + 9320)); }
            // The bool becomes 1 or 0 and is passed, along with the constants 0, 1 and 1, to the
            // five-argument SetValue overload.
            set { core.SetValue((UInt16*)param + 9320, Convert.ToInt32(value), 0, 1, 1); }
        }

        public unsafe bool DolbyEmb2Enabled
        {
            get { return Convert.ToBoolean(*((UInt16*)param + 9321)); }
            set { core.SetValue((UInt16*)param + 9321, Convert.ToInt32(value), 0, 1, 1); }
        }
    }
}
