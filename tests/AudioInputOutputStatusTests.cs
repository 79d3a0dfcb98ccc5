using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The status behind the audio input status and output status pop-ups (folders FenveLia.TORRIZA.Audio.InputStatus, FenveLia.TORRIZA.Audio.OutputStatus): each
    /// group model reads its own channels' words, and a phase count reset reaches the unit.
    /// </summary>
    public class AudioInputOutputStatusTests
    {
        [Fact]
        public void InputStatus_GroupsReadTheirChannelsWords_AndB39ItsLine()
        {
            using (var m = new Models(x =>
            {
                var input = x.UnitControl.Parameter.Status.Audio.InputStatus;
                var b39 = x.UnitControl.Parameter.Status.Video.Ancillary[1].Input.B39Status;
                var unit = x.Connection.Unit.Block;
                // Unit index 13 of the second embedded input is expected at Embedded2[3].Group[1]
                // with ChannelId 13. With four channels to a group counted from 0, that is group
                // 3, position 1, as 6 maps to group 1, position 2 for the option AES input.
                unit[x.WordOf(() => input.Emb2Statuses[13].EmbStatus == InputEmbeddedStatus.Present, 1)] = 1;
                unit[x.WordOf(() => input.OptionAesStatuses[6].AesStatus == InputAesStatus.Present, 1)] = 1;
                unit[x.WordOf(() => input.SlotBAnalogStatuses[2].AnalogStatus == AnalogAudioInputStatus.Present, 1)] = 1;
                unit[x.WordOf(() => input.OptionMadiStatuses.InputStatus == MadiInputStatus.Present, 1)] = 1;
                // MADI channel 61 and Dante channel 30 are expected at the same numbers in their
                // Group collections, with no grouping.
                unit[x.WordOf(() => input.OptionMadiStatuses.InputChStatus[61].MadiChStatus == MadiInputChannelStatus.Present, 1)] = 1;
                unit[x.WordOf(() => input.OptionDanteStatuses[30].DanteStatus == InputDanteStatus.Present, 1)] = 1;
                unit[x.WordOf(() => b39.AudioMode == B39AudioMode.M3, 3)] = 3;
            }))
            {
                var input = m.Parameter.Status.Common.AudioStatus.Input;
                var channel = input.Embedded2[3].Group[1];
                // Only the first check waits through Eventually; the asserts after it rely on the
                // same read having delivered the rest of the block.
                Assert.True(UnitConnection.Eventually(() => channel.Status == InputEmbeddedStatus.Present));
                Assert.Equal(13, channel.ChannelId);
                // The first embedded input's matching slot is not seeded, so it must stay Silence;
                // a group reading the other input's words would fail here.
                Assert.Equal(InputEmbeddedStatus.Silence, input.Embedded1[3].Group[1].Status);
                Assert.Equal(InputAesStatus.Present, input.OptAes[1].Group[2].Status);
                Assert.Equal(InputAesStatus.Silence, input.Aes[1].Group[2].Status);
                Assert.Equal(AnalogAudioInputStatus.Present, input.OptBAnalog.Group[2].Status);
                Assert.Equal(MadiInputStatus.Present, input.Madi.Status);
                Assert.Equal(MadiInputChannelStatus.Present, input.Madi.Group[61].Status);
                Assert.Equal(InputDanteStatus.Present, input.Dante.Group[30].Status);

                var individuals = m.Parameter.Status.Individuals;
                Assert.Equal(B39AudioMode.M3, individuals[ProcessorLines.FS2].AncillaryStatus.InputB39.AudioMode);
                Assert.Equal(B39AudioMode.Unused, individuals[ProcessorLines.FS1].AncillaryStatus.InputB39.AudioMode);
            }
        }

        [Fact]
        public void PhaseStatus_CountsPerInput_AndEachResetStepsTheUnitsTrigger()
        {
            using (var m = new Models(x =>
            {
                var phase = x.UnitControl.Parameter.Status.Audio.Phase;
                var unit = x.Connection.Unit.Block;
                // phase[1] seeds the second embedded input's warning count 3 and phase[0] the
                // first input's error count 2, and each is expected only on its own model.
                unit[x.WordOf(() => phase[1].Count[3].Warning == 2)] = 5;
                unit[x.WordOf(() => phase[0].Count[2].Error == 2)] = 7;
            }))
            {
                var phase = m.Parameter.Status.Common.AudioStatus.Phase;
                Assert.True(UnitConnection.Eventually(() => phase.Embedded2.Counts[3].Warning == 5));
                Assert.Equal(0, phase.Embedded1.Counts[3].Warning);
                Assert.Equal(7, phase.Embedded1.Counts[2].Error);

                // Each reset writes exactly one word, and the two inputs must use different words.
                var reset1 = Assert.Single(m.WordsWritten(phase.Embedded1.CountReset));
                var reset2 = Assert.Single(m.WordsWritten(phase.Embedded2.CountReset));
                Assert.NotEqual(reset1, reset2);
                m.WordsWritten(phase.Embedded1.CountReset);
                // Embedded1 has been reset twice and Embedded2 once, so 2 and 1 show that each
                // reset advances its own trigger word instead of writing a fixed value.
                Assert.Equal((2, 1), (m.Connection.Unit.Block[reset1], m.Connection.Unit.Block[reset2]));

                // The trigger is three bits: after 7 the next reset sends 0.
                m.Connection.Unit.Push(reset2, 7);
                // Waits until the pushed 7 reaches the program's copy of the block, so that the
                // next reset steps from 7 and not from 1.
                Assert.True(UnitConnection.Eventually(() => m.UnitControl.Parameter[reset2] == 7));
                m.WordsWritten(phase.Embedded2.CountReset);
                Assert.Equal(0, m.Connection.Unit.Block[reset2]);
            }
        }

        [Fact]
        public void OutputStatus_GroupsReadTheirChannelsWords()
        {
            using (var m = new Models(x =>
            {
                var output = x.UnitControl.Parameter.Status.Audio.OutputStatus;
                var unit = x.Connection.Unit.Block;
                // Unit index 9 of the first embedded output is expected at Embedded1[2].Group[1],
                // and HDMI index 6 at Hdmi[1].Group[2] with ChannelId 6.
                unit[x.WordOf(() => output.Emb1Statuses[9].EmbStatus == OutputEmbeddedStatus.Present, 1)] = 1;
                unit[x.WordOf(() => output.HdmiStatuses[6].HdmiStatus == OutputHdmiAudioStatus.Present, 1)] = 1;
                unit[x.WordOf(() => output.AesStatuses[5].AesStatus == OutputAesStatus.Present, 1)] = 1;
                unit[x.WordOf(() => output.SlotBAnalogStatuses[3].AnalogStatus == AnalogAudioOutputStatus.Present, 1)] = 1;
                unit[x.WordOf(() => output.OptionMadiStatuses.OutputChStatus[63].MadiChStatus == MadiOutputChannelStatus.Present, 1)] = 1;
                unit[x.WordOf(() => output.OptionDanteStatuses[31].DanteStatus == OutputDanteStatus.Present, 1)] = 1;
            }))
            {
                var output = m.Parameter.Status.Common.AudioStatus.Output;
                var channel = output.Hdmi[1].Group[2];
                Assert.True(UnitConnection.Eventually(() => channel.Status == OutputHdmiAudioStatus.Present));
                Assert.Equal(6, channel.ChannelId);
                Assert.Equal(OutputEmbeddedStatus.Present, output.Embedded1[2].Group[1].Status);
                // Embedded2 and OptAes are not seeded at these positions, so they are expected to
                // stay Mute beside the seeded Embedded1 and Aes.
                Assert.Equal(OutputEmbeddedStatus.Mute, output.Embedded2[2].Group[1].Status);
                Assert.Equal(OutputAesStatus.Present, output.Aes[1].Group[1].Status);
                Assert.Equal(OutputAesStatus.Mute, output.OptAes[1].Group[1].Status);
                Assert.Equal(AnalogAudioOutputStatus.Present, output.OptBAnalog.Group[3].Status);
                Assert.Equal(MadiOutputChannelStatus.Present, output.OptMadi.Group[63].Status);
                Assert.Equal(OutputDanteStatus.Present, output.OptDante.Group[31].Status);
            }
        }
    }
}
