/*
 * Drives the setting and status models through a Models fixture and checks which unit block words
 * each action writes and what values end up there. Each test builds Models in a using block so it
 * is disposed at the end. WordsWritten runs an action and returns the indices of the words it
 * wrote, which then index Connection.Unit.Block. The status test instead seeds Block words through
 * the constructor callback, locating them with WordOf.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The models under the synchronizer (FenveLia.TORRIZA.Video.Synchronizer), ancillary (FenveLia.TORRIZA.Video.Ancillary) and ancillary status (FenveLia.TORRIZA.Video.AncillaryStatus) screens,
    /// over the unit stand-in.
    /// </summary>
    public class VideoSynchronizerAncillaryTests
    {
        [Fact]
        public void Synchronizer_PhaseAndFreezePerLine_UserPacketSentOnSet()
        {
            using (var m = new Models())
            {
                var fs1 = m.Parameter.Setting.Individuals[ProcessorLines.FS1];
                var fs2 = m.Parameter.Setting.Individuals[ProcessorLines.FS2];
                var sync = fs2.Video.Synchronizer;
                // Assert.Single checks that setting the horizontal phase writes exactly one word
                // and returns that word's index, which the reset steps below read again.
                var phase = Assert.Single(m.WordsWritten(() => sync.Synchronizer.Horizontal = -120));
                var freeze = Assert.Single(m.WordsWritten(() => sync.VideoSystem.Freeze = true));
                Assert.Equal(-120, m.Connection.Unit.Block[phase]);
                Assert.Equal(1, m.Connection.Unit.Block[freeze]);
                // The same setting on FS1 must land in a different word, so each processor line
                // owns its own words.
                Assert.NotEqual(phase, Assert.Single(m.WordsWritten(() => fs1.Video.Synchronizer.Synchronizer.Horizontal = -120)));

                // The reset toggles between 0 and the last phase.
                m.WordsWritten(sync.Synchronizer.HReset);
                // After the first reset the word is 0, yet the second reset brings back -120, so
                // the model keeps the last phase apart from the block.
                Assert.Equal(0, m.Connection.Unit.Block[phase]);
                m.WordsWritten(sync.Synchronizer.HReset);
                Assert.Equal(-120, m.Connection.Unit.Block[phase]);

                // DID and SDID are held until Set.
                var packet = fs2.Ancillary.VerticalDemux.UserPacket;
                // Assert.Empty fails if either setter sends a word on its own.
                Assert.Empty(m.WordsWritten(() => { packet.DID = 0x55; packet.SDID = 0x20; }));
                var words = m.WordsWritten(packet.SetUserPacket);
                // The comparison is ordered, so SetUserPacket must write the DID word before the
                // SDID word.
                Assert.Equal(new[] { 0x55, 0x20 }, words.Select(w => (int)m.Connection.Unit.Block[w]));
            }
        }

        [Fact]
        public void TimeCodeGenerator_SourceAndPresetReachTheUnit()
        {
            using (var m = new Models())
            {
                var generator = m.Parameter.Setting.Individuals[ProcessorLines.FS2].Ancillary.HorizontalDemux.TimeCode.TcgIndividual[TimeCodeType.Type1];
                var source = Assert.Single(m.WordsWritten(() => generator.Source = TimeCodeSource.TcgOut));
                // The enum is cast to short so that Assert.Equal compares it with the block word's
                // numeric value.
                Assert.Equal((short)TimeCodeSource.TcgOut, m.Connection.Unit.Block[source]);

                var preset = Assert.Single(m.WordsWritten(generator.RunPreset));
                m.WordsWritten(generator.RunPreset);
                // The same word is written on both runs, and after two runs it must hold 2, so a
                // run does not simply rewrite one fixed value.
                Assert.Equal(2, m.Connection.Unit.Block[preset]);
            }
        }

        [Fact]
        public void AncillaryStatus_ReadsADetectedPacketOfItsLine()
        {
            // The callback seeds the Did, Sdid and Line words of status entry 3 under ancillary
            // index 1 before the models are used.
            using (var m = new Models(x =>
            {
                var info = x.UnitControl.Parameter.Status.Video.Ancillary[1].Input.Info[3];
                var unit = x.Connection.Unit.Block;
                unit[x.WordOf(() => info.Did == 2)] = 0x5F;
                unit[x.WordOf(() => info.Sdid == 2)] = 0xFE;
                // 9 | 1 << 14 is 16393, so the model must drop bit 14 for Line to read 0009 and
                // report it as ChecksumError instead.
                unit[x.WordOf(() => info.Line == 2)] = 9 | 1 << 14; // line 9, checksum error
            }))
            {
                var packet = m.Parameter.Status.Individuals[ProcessorLines.FS2].AncillaryStatus.Information[3];
                // Detected is polled with Eventually rather than read once, so the status may
                // reach the model some time after construction.
                Assert.True(UnitConnection.Eventually(() => packet.Detected));
                // The values come back as upper-case hex text, with Line padded to four digits.
                Assert.Equal(("5F", "FE", "0009"), (packet.Did, packet.Sdid, packet.Line));
                Assert.Equal("ARIB STD-B39 ARIB Inter-Stationary Control Data", packet.PacketName);
                Assert.True(packet.IsUserApp && packet.ChecksumError && !packet.ParityError);
                // Only ancillary index 1 was seeded, and it maps to FS2, so the same entry on FS1
                // must stay undetected.
                Assert.False(m.Parameter.Status.Individuals[ProcessorLines.FS1].AncillaryStatus.Information[3].Detected);
            }
        }
    }
}
