/*
 * Covers the audio system, source select, sample rate convert and output group select settings.
 * Each change is captured with Models.WordsWritten and, through Assert.Single, must write exactly
 * one word. The words are checked for distinctness, one or two values are read back through the
 * UnitControl's AudioProcess view, and UnitHolds confirms the unit's block matches.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The settings behind the Audio tab's pop-ups of folders FenveLia.TORRIZA.Audio.AudioSystem, FenveLia.TORRIZA.Audio.AudioSourceSelect, FenveLia.TORRIZA.Audio.SampleRateConvert and FenveLia.TORRIZA.Audio.HdmiGroupSelect: audio system,
    /// source select, sampling rate convert and HDMI group select, each written through its FenveLia.TORRIZA.Core
    /// model to the unit.
    /// </summary>
    public class AudioSystemSourceSelectTests
    {
        /// <summary>
        /// Seven system-level writes, covering the digital, analog and network audio systems, plus
        /// two written only to the FS1 demux.
        /// </summary>
        [Fact]
        public void AudioSystem_WritesTheSystemAndTheFs1DemuxSettings()
        {
            using (var m = new Models())
            {
                var audio = m.Parameter.Setting.Common.Audio;
                var demux = audio.Input.Embeddeds[ProcessorLines.FS1].Demux;
                var words = new[]
                {
                    m.WordsWritten(() => audio.System.ReferenceLevel = ReferenceLevel.Minus20dB),
                    m.WordsWritten(() => audio.System.Grade = Grade.Consumer),
                    m.WordsWritten(() => audio.System.Resolution = ResolutionBit.Bit20),
                    m.WordsWritten(() => audio.System.SilenceDetectionTime = 7),
                    m.WordsWritten(() => audio.System.SilenceDetectionLevel = SilenceDetectionLevel.Minus66dB),
                    m.WordsWritten(() => audio.AnalogSystem.SilenceDetectionTime = 4),
                    m.WordsWritten(() => audio.DanteSystem.TransmitClock = DanteTransmitClock.Genlock),
                    m.WordsWritten(() => demux.ErrorSensing = AudioErrorSensing.Sensitive),
                    m.WordsWritten(() => demux.ErrorFade = true),
                }.Select(w => Assert.Single(w)).ToList();

                // Equal counts show that each of the nine settings has its own word.
                Assert.Equal(words.Count, words.Distinct().Count());
                var device = m.UnitControl.Parameter.AudioProcess;
                Assert.Equal(ResolutionBit.Bit20, device.AudioSystem.Resolution);
                // SilenceDetectionTime on the setting side lands in SilenceTime on the device
                // side, with the value 7 unchanged.
                Assert.Equal(7, device.AudioSystem.SilenceTime);
                Assert.Equal(SilenceDetectionLevel.Minus66dB, device.AudioSystem.DigitalSilenceLevel);
                Assert.Equal(AudioErrorSensing.Sensitive, device.Fs1Input.Demux.ErrorSensing);
                // Only the FS1 demux was written, so FS2's error sensing still reads Disable.
                Assert.Equal(AudioErrorSensing.Disable, device.Fs2Input.Demux.ErrorSensing);
                Assert.True(m.UnitHolds(words));
            }
        }

        [Fact]
        public void SourceSelect_EachSelectorWritesItsOwnWord()
        {
            using (var m = new Models())
            {
                var sources = m.Parameter.Setting.Common.Audio.Source.Sources;
                // Selector i gets AudioSource.Madi01 + i, so selector 0 takes Madi01 and selector
                // 7 takes Madi08. Each selector therefore writes a different value.
                var words = sources.Select((s, i) => Assert.Single(m.WordsWritten(() => s.Source = AudioSource.Madi01 + i))).ToList();

                // Eight selectors give eight separate words.
                Assert.Equal(8, words.Distinct().Count());
                Assert.Equal(AudioSource.Madi08, m.UnitControl.Parameter.AudioProcess.SourceSelects[7].Source);
                Assert.True(m.UnitHolds(words));
            }
        }

        /// <summary>
        /// Every channel pair is set to Bypass and must write its own word.
        /// </summary>
        [Fact]
        public void SampleRateConvert_EachChannelPairWritesItsOwnWord()
        {
            using (var m = new Models())
            {
                var rates = m.Parameter.Setting.Common.Audio.SampleRate.Rates;
                var words = rates.Select(r => Assert.Single(m.WordsWritten(() => r.Rate = SamplingRate.Bypass))).ToList();

                // 32 distinct words are expected; the last one is read back as SRC[31].
                Assert.Equal(32, words.Distinct().Count());
                Assert.Equal(SamplingRate.Bypass, m.UnitControl.Parameter.AudioProcess.SRC[31].SR);
                Assert.True(m.UnitHolds(words));
            }
        }

        [Fact]
        public void HdmiGroupSelect_WritesBothGroupsAndTheOutputSwitch()
        {
            using (var m = new Models())
            {
                var output = m.Parameter.Setting.Common.Audio.Output;
                // Group i gets Group3 + i, so the second group (index 1) holds Group4; the output
                // switch adds a third word.
                var words = output.HdmiGroups.Select((g, i) => Assert.Single(m.WordsWritten(() => g.Group = HdmiAudioGroup.Group3 + i)))
                    .Append(Assert.Single(m.WordsWritten(() => output.HdmiOutputEnable = true)))
                    .ToList();

                Assert.Equal(3, words.Distinct().Count());
                var device = m.UnitControl.Parameter.AudioProcess;
                Assert.Equal(HdmiAudioGroup.Group4, device.HDMI[1].Group);
                Assert.True(device.HdmiAudioOutEnable);
                Assert.True(m.UnitHolds(words));
            }
        }
    }
}
