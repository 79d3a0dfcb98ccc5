/*
 * Drives the audio input, audio output and input delay setting models and follows each change down
 * to the unit. Models.WordsWritten records every block word a change writes and waits until the
 * unit holds it. Each test gathers those words and checks that they are distinct, so no two
 * settings share a word. It then reads a few values back through the UnitControl's AudioProcess
 * view. UnitHolds finally confirms that the unit's block still matches the local block at every
 * word gathered.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The settings behind the audio input, audio output and input delay pop-ups (folders FenveLia.TORRIZA.Audio.AudioInput, FenveLia.TORRIZA.Audio.AudioOutput
    /// and FenveLia.TORRIZA.Audio.InputDelay), each written through its FenveLia.TORRIZA.Core model to the unit.
    /// </summary>
    public class AudioInputOutputTests
    {
        /// <summary>
        /// Ten input settings must each write exactly one word: Assert.Single inside the Select
        /// fails on zero or several words. The settings span the FS2 line, the AES section and the
        /// option board.
        /// </summary>
        [Fact]
        public void AudioInput_PolarityHysteresisTerminalsAndDemux_ReachTheUnit()
        {
            using (var m = new Models())
            {
                // Input is the root for both processor lines and the option board, so every
                // setting below is reached from this one object.
                var input = m.Parameter.Setting.Common.Audio.Input;
                var words = new[]
                {
                    m.WordsWritten(() => input.Embeddeds[ProcessorLines.FS2].Polarities[15].Polarity = Polarity.Invert),
                    m.WordsWritten(() => input.Aes.Polarities[7].Polarity = Polarity.Invert),
                    m.WordsWritten(() => input.Option.Aes.Polarities[7].Polarity = Polarity.Invert),
                    m.WordsWritten(() => input.Aes.Hysteresises[3].Hysteresis = Hysteresis.GroupB),
                    m.WordsWritten(() => input.Option.Aes.Hysteresises[0].Hysteresis = Hysteresis.GroupA),
                    m.WordsWritten(() => input.Aes.Terminals[1].TerminalIO = AesTerminalIO.Output),
                    m.WordsWritten(() => input.Option.Aes.Terminals[0].TerminalIO = AesTerminalIO.Output),
                    m.WordsWritten(() => input.Embeddeds[ProcessorLines.FS2].Demux.AudioClock = HdSdiDemuxAudioClock.AudioClock),
                    m.WordsWritten(() => input.Option.AnalogB.Impedance = AnalogAudioTerminal.HiZ),
                    m.WordsWritten(() => input.Option.AnalogB.Levels[3].Level = AnalogAudioLevel.Level8dBu),
                }.Select(w => Assert.Single(w)).ToList();

                // A distinct count equal to the list count shows that the ten settings map to ten
                // separate words.
                Assert.Equal(words.Count, words.Distinct().Count());
                var device = m.UnitControl.Parameter.AudioProcess;
                Assert.Equal(Polarity.Invert, device.Fs2Input.Polarities[15].Polarity);
                // FS1 was never written, so its channel 15 polarity must still read Normal. This
                // shows the FS2 write stayed on the FS2 line.
                Assert.Equal(Polarity.Normal, device.Fs1Input.Polarities[15].Polarity);
                Assert.Equal(Hysteresis.GroupB, device.AesInOut.Hysteresises[3].Hyst);
                // The option board's AES terminal 0 is read from OptionAesIn.AesTerminalSettings,
                // a different name from the setting side's Option.Aes.Terminals.
                Assert.Equal(AesTerminalIO.Output, device.OptionAesIn.AesTerminalSettings[0].TerminalIO);
                Assert.Equal(HdSdiDemuxAudioClock.AudioClock, device.Fs2Input.Demux.DemuxClock);
                // This is checked again after all ten writes, so a later write cannot have
                // overwritten an earlier word on the unit.
                Assert.True(m.UnitHolds(words));
            }
        }

        /// <summary>
        /// Walks every mux of both lines, enabling each one and moving it to the secondary clock
        /// group, then adds two option writes.
        /// </summary>
        [Fact]
        public void AudioOutput_EveryEmbeddedMuxOfBothLinesWritesItsOwnWords()
        {
            using (var m = new Models())
            {
                var output = m.Parameter.Setting.Common.Audio.Output;
                // The two lines carry different mux counts, 8 for FS1 and 4 for FS2, so there are
                // 12 muxes in all.
                Assert.Equal(8, output.Embeddeds[ProcessorLines.FS1].Muxes.Count);
                Assert.Equal(4, output.Embeddeds[ProcessorLines.FS2].Muxes.Count);
                var words = output.Embeddeds.Values.SelectMany(e => e.Muxes)
                    .SelectMany(mux => new[]
                    {
                        Assert.Single(m.WordsWritten(() => mux.Enabled = true)),
                        Assert.Single(m.WordsWritten(() => mux.ClockGroup = MuxClockGroup.Secondary)),
                    })
                    .Append(Assert.Single(m.WordsWritten(() => output.Option.Madi.OutputMode = MadiOutputMode.Mode64Ch)))
                    .Append(Assert.Single(m.WordsWritten(() => output.Option.AnalogB.ImpedanceMatch = AnalogAudioTerminal.HiZ)))
                    .ToList();

                // 12 muxes times two settings gives 24 words; the output mode and impedance match
                // words make 26, all distinct.
                Assert.Equal(12 * 2 + 2, words.Distinct().Count());
                var device = m.UnitControl.Parameter.AudioProcess;
                // Index 3 is the last FS2 mux and index 7 the last FS1 mux, so the far end of each
                // list is checked.
                Assert.True(device.Fs2Output.Mux[3].MuxEnabled);
                Assert.Equal(MuxClockGroup.Secondary, device.Fs1Output.Mux[7].MuxClock);
                Assert.True(m.UnitHolds(words));
            }
        }

        /// <summary>
        /// Master, channel 15 and tracking each write one word for group 3. RunDelaySet may write
        /// several words, so its words are concatenated rather than passed through Assert.Single.
        /// </summary>
        [Fact]
        public void InputDelay_WritesMasterChannelTrackingAndTheDelaySet()
        {
            using (var m = new Models())
            {
                var group = m.Parameter.Setting.Common.Audio.InputDelay.Groups[3];
                var words = new[]
                {
                    Assert.Single(m.WordsWritten(() => group.Master = 500)),
                    Assert.Single(m.WordsWritten(() => group.Channels[15].Ch = -20)),
                    Assert.Single(m.WordsWritten(() => group.AutoTrackingDelay = AutoTrackingDelay.Auto2)),
                }.Concat(m.WordsWritten(() => group.RunDelaySet(DelayAdjustSelect.Fs2))).ToList();

                // Three single words plus those of RunDelaySet must give five distinct words, so
                // the delay set adds two new ones.
                Assert.Equal(5, words.Distinct().Count());
                var device = m.UnitControl.Parameter.AudioProcess.InputDelay.InputDelays[3];
                Assert.Equal(500, device.DelayMaster);
                Assert.Equal(-20, device.DelayChannel[15].DelayCh);
                // After RunDelaySet(Fs2), the unit side shows the adjust select at Fs2 and the
                // master delay adjust word at 1.
                Assert.Equal(DelayAdjustSelect.Fs2, device.AdjustSelect);
                Assert.Equal(1, device.MasterDelayAdjust);
                Assert.True(m.UnitHolds(words));
            }
        }
    }
}
