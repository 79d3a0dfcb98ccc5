using System.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The settings behind the audio output pop-ups (folder 016), written through their 022 models
    /// to the unit.
    /// </summary>
    public class AudioInputOutputTests
    {
        [Fact]
        public void AudioOutput_EveryEmbeddedMuxOfBothLinesWritesItsOwnWords()
        {
            using (var m = new Models())
            {
                var output = m.Parameter.Setting.Common.Audio.Output;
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

                Assert.Equal(12 * 2 + 2, words.Distinct().Count());
                var device = m.UnitControl.Parameter.AudioProcess;
                Assert.True(device.Fs2Output.Mux[3].MuxEnabled);
                Assert.Equal(MuxClockGroup.Secondary, device.Fs1Output.Mux[7].MuxClock);
                Assert.True(m.UnitHolds(words));
            }
        }
    }
}
