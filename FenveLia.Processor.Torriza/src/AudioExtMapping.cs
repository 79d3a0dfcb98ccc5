/*
 * Hands out lazily built wrappers over fixed byte ranges of one audio parameter block: sixteen
 * mono-sum pairs, two downmix blocks and one test-tone/mute block. Each list or object is created
 * on first access and then cached, so later calls return the same wrappers. Those wrappers keep
 * only pointers, so the cached objects still read and write the live buffer.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA;

namespace FenveLia.Processor.Torriza
{
    public class AudioExtMapping
    {
        private CoreParameter core;
        unsafe private TORRIZA_AUDIO_V2* param;
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioMonoSum> monoSum;
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioDownmix> downmix;
        private AudioTestToneMute testToneMute;

        internal unsafe AudioExtMapping(CoreParameter core, TORRIZA_AUDIO_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioMonoSum> MonoSum
        {
            get
            {
                if (monoSum == null)
                {
                    var list = new System.Collections.Generic.List<AudioMonoSum>();

                    int i;
                    // Byte offsets 336, 340, … 396 give 16 entries. Each entry is 4 bytes wide
                    // because AudioMonoSum reads two adjacent ushorts, L and R.
                    for (i = 336; i < 400; i += 4)
                    {
                        var ch = new AudioMonoSum(core, (ushort*)((byte*)param + i));
                        list.Add(ch);
                    }

                    monoSum = new System.Collections.ObjectModel.ReadOnlyCollection<AudioMonoSum>(list);
                }
                return monoSum;
            }
        }

        public unsafe System.Collections.Generic.IReadOnlyList<AudioDownmix> Downmix
        {
            get
            {
                if (downmix == null)
                {
                    var list = new System.Collections.Generic.List<AudioDownmix>();
                    int i = 0;
                    // Runs for i = 0 and i = 32, which places the two downmix blocks at bytes 400
                    // and 432. As a do-while, it always adds at least the first block.
                    do
                    {
                        list.Add(new AudioDownmix(core, (TORRIZA_AUDIO_DOWNMIX_V2*)((byte*)param + 400 + i)));
                        i += 32;
                    } while (i < 64);

                    downmix = new System.Collections.ObjectModel.ReadOnlyCollection<AudioDownmix>(list);
                }
                return downmix;
            }
        }

        public unsafe AudioTestToneMute TestToneMute
        {
            get
            {
                if (testToneMute == null)
                {
                    // A single block at byte 3120, addressed as the test-signal struct.
                    testToneMute = new AudioTestToneMute(core, (TORRIZA_AUDIO_TESTSIG_V2*)((byte*)param + 3120));
                }
                return testToneMute;
            }
        }
    }
}
