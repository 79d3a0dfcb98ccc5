/*
 * Exercises the output mapping, extended mapping and output delay setting models in the same
 * pattern. Each change goes through Models.WordsWritten and the collected words must be distinct.
 * Chosen values are read back from the UnitControl's AudioProcess view, and UnitHolds confirms the
 * unit agrees. The output delay test also plants status words in the unit before the models are
 * built, using WordOf to find them. It then checks how the status models present those values.
 */
using System.Linq;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Enums.Status;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The settings behind the output mapping, other output mapping and output delay pop-ups
    /// (folders FenveLia.TORRIZA.Audio.Remap, FenveLia.TORRIZA.Audio.ExRemap and FenveLia.TORRIZA.Audio.OutputDelay), each written through its FenveLia.TORRIZA.Core model to the unit, and the delay
    /// and Dolby E status the output delay pages show.
    /// </summary>
    public class AudioRemapOutputDelayTests
    {
        /// <summary>
        /// Seven mapping lists with 132 channels in total (32+16+8+8+4+32+32) each get their last
        /// entry set to channel 32.
        /// </summary>
        [Fact]
        public void Remap_EveryOutputListHasItsChannels_AndItsLastChannelReachesTheUnit()
        {
            using (var m = new Models())
            {
                var remap = m.Parameter.Setting.Common.Audio.Remap;
                var lists = new[] { remap.Embedded1, remap.Embedded2, remap.Aes, remap.Option, remap.AnalogB, remap.Madi, remap.Dante };
                // RemapView opens one item per four channels, into Remap00 to Remap07.
                Assert.Equal(new[] { 32, 16, 8, 8, 4, 32, 32 }, lists.Select(l => l.Count));
                // l.Last() picks index Count-1 of each list; for example, index 15 of the 16-entry
                // second list appears on the device side as Emb2[15].
                var words = lists.Select(l => Assert.Single(m.WordsWritten(() => l.Last().Ch = SingleChannel.Ch32))).ToList();

                Assert.Equal(lists.Length, words.Distinct().Count());
                var device = m.UnitControl.Parameter.AudioProcess.Mapping;
                Assert.Equal(SingleChannel.Ch32, device.Emb2[15].MappingCh);
                Assert.Equal(SingleChannel.Ch32, device.OptionDante[31].MappingCh);
                // The neighbouring entry was not written, so it still reads Ch01 from the zeroed
                // block; only index 31 changed.
                Assert.Equal(SingleChannel.Ch01, device.OptionDante[30].MappingCh);
                Assert.True(m.UnitHolds(words));
            }
        }

        /// <summary>
        /// Both downmixes, the last monosum region and four test and mute settings must each write
        /// one separate word.
        /// </summary>
        [Fact]
        public void ExRemap_DownmixesMonosumsAndTestMute_ReachTheUnit()
        {
            using (var m = new Models())
            {
                var ext = m.Parameter.Setting.Common.Audio.ExtRemap;
                // DownMixView serves Downmix 1 and 2; MonosumView fills MonosumRegion00 to 15.
                Assert.Equal(2, ext.Downmixs.Count);
                Assert.Equal(16, ext.Monosums.Count);
                var words = new[]
                {
                    m.WordsWritten(() => ext.Downmixs[0].Mode = DownMixMode.Surround),
                    m.WordsWritten(() => ext.Downmixs[1].Mode = DownMixMode.Monaural),
                    m.WordsWritten(() => ext.Downmixs[1].SourceRs = SingleChannel.Ch32),
                    m.WordsWritten(() => ext.Monosums[15].ChannelL = SingleChannel.Ch05),
                    m.WordsWritten(() => ext.Monosums[15].ChannelR = SingleChannel.Ch06),
                    m.WordsWritten(() => ext.TestMute.AllMute = true),
                    m.WordsWritten(() => ext.TestMute.Embedded1 = TestSignal.Tone1KHz),
                    m.WordsWritten(() => ext.TestMute.Embedded2 = TestSignal.Tone500Hz),
                    m.WordsWritten(() => ext.TestMute.Other = TestSignal.Tone1KHz),
                }.Select(w => Assert.Single(w)).ToList();

                // Nine writes, nine distinct words: the left and right monosum channels and the
                // per-output test signals do not share words.
                Assert.Equal(words.Count, words.Distinct().Count());
                var device = m.UnitControl.Parameter.AudioProcess.ExtMapping;
                Assert.Equal(DownMixMode.Surround, device.Downmix[0].Mode);
                // SourceRs on the setting side lands in SourceAssignRightSurround on the device
                // side.
                Assert.Equal(SingleChannel.Ch32, device.Downmix[1].SourceAssignRightSurround);
                Assert.Equal(SingleChannel.Ch06, device.MonoSum[15].MonoSumR);
                Assert.True(device.TestToneMute.MasterMuteEnabled);
                Assert.Equal(TestSignal.Tone500Hz, device.TestToneMute.TestSignalEmb2);
                Assert.True(m.UnitHolds(words));
            }
        }

        [Fact]
        public void OutputDelay_ConverterDelaysAndDolbyEAlignmentReachTheUnit_AndStatusShows()
        {
            // The prepare step runs before the models exist. WordOf marks one word at a time with
            // 2 to find the word behind each status reading. The unit's block is then filled, so
            // these values arrive with the first full block.
            using (var m = new Models(x =>
            {
                var unit = x.Connection.Unit.Block;
                var aes = x.UnitControl.Parameter.Status.Audio.DelayStatus.AesAdditionalDelay;
                // The milliseconds and microseconds live in separate words; 1 and 500 are combined
                // later by the status model.
                unit[x.WordOf(() => aes.Milliseconds == 2)] = 1;
                unit[x.WordOf(() => aes.Microseconds == 2)] = 500;
                var other = x.UnitControl.Parameter.AudioProcess.OtherDolbyEAlign.ChannelB.Status;
                // This finds the word that, when holding 2, makes the status read NoneDolbyE; the
                // unit is given OutOfRange there instead.
                unit[x.WordOf(() => other.Status == DolbyEStatus.NoneDolbyE)] = (short)DolbyEStatus.OutOfRange;
                unit[x.WordOf(() => other.Line == 2)] = 7;
            }))
            {
                var delay = m.Parameter.Setting.Common.Audio.OutputDelay;
                var cd = delay.ConverterDelay;
                // Other[1] is the second other-output alignment; its status comes from the unit
                // side's ChannelB, as the status checks at the end show.
                var other = delay.DolbyEAlignment.Other[1];
                var words = new[]
                {
                    m.WordsWritten(() => cd.Embedded1 = true),
                    m.WordsWritten(() => cd.Embedded2 = true),
                    m.WordsWritten(() => cd.Aes = AesOutputDelay.Enable2),
                    m.WordsWritten(() => cd.Option = AesOutputDelay.Enable1),
                    m.WordsWritten(() => cd.AnalogB = AesOutputDelay.Enable2),
                    m.WordsWritten(() => cd.Madi = AesOutputDelay.Enable1),
                    m.WordsWritten(() => cd.Dante = AesOutputDelay.Enable2),
                    m.WordsWritten(() => other.SelectFs = DolbyESelectFs.Fs2),
                }.Select(w => Assert.Single(w)).ToList();
                // RunAlignment writes one trigger word. The second run below discards its words,
                // and after the two runs the unit's trigger word holds 2.
                var trigger = Assert.Single(m.WordsWritten(other.RunAlignment));
                m.WordsWritten(other.RunAlignment);

                // The trigger word must differ from all eight setting words.
                Assert.Equal(words.Count + 1, words.Append(trigger).Distinct().Count());
                // Read straight from the unit without waiting, because WordsWritten already waited
                // until the unit held the word.
                Assert.Equal(2, m.Connection.Unit.Block[trigger]);
                var device = m.UnitControl.Parameter.AudioProcess.OutputDelay;
                Assert.Equal(AesOutputDelay.Enable2, device.OptionDante);
                Assert.True(device.Emb2);
                Assert.True(m.UnitHolds(words));

                // 1 ms plus 500 µs from the planted words must show as "1.5 ms".
                Assert.Equal("1.5 ms", m.Parameter.Status.Common.AudioStatus.Delay.AesAddDelay.TotalDelayTime);
                Assert.Equal(DolbyEStatus.OutOfRange, other.Status.Status);
                // The planted line word, 7, reaches the alignment model's status unchanged.
                Assert.Equal(7, other.Status.Line);
            }
        }
    }
}
