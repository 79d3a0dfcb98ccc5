/*
 * Writes video input, output, bypass, reference and LTC settings through the client models. It
 * checks that each lands in its own word and shows up on the device-side parameter of the
 * UnitControl.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;
using FenveLia.TORRIZA.Enums.Video;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The settings behind the Video tab's pop-ups (folders FenveLia.TORRIZA.Video.SourceSelect, FenveLia.TORRIZA.Video.OutputSelect, FenveLia.TORRIZA.Video.BypassSelect, FenveLia.TORRIZA.Video.ReferenceSource, FenveLia.TORRIZA.Video.LtcOutput): input select, output
    /// select, bypass, reference and LTC output, each written through its FenveLia.TORRIZA.Core model to the unit.
    /// </summary>
    public class VideoSelectTests
    {
        [Fact]
        public void SourceSelect_WritesTheLinesInputSettings()
        {
            using (var m = new Models())
            {
                var source = m.Parameter.Setting.Individuals[ProcessorLines.FS2].Video.InputSource;
                // Each of the six settings must write exactly one word.
                var words = new[]
                {
                    m.WordsWritten(() => source.InputSource = InputSources.SlotA3),
                    m.WordsWritten(() => source.LossMode = LossModes.MuteSeparate),
                    m.WordsWritten(() => source.LossColorMode = LossColorMode.Cyan),
                    m.WordsWritten(() => source.Format.DetectionMode = VideoOperateModes.Operate),
                    m.WordsWritten(() => source.Format.Standard = FormatStandard.UHD_60),
                    m.WordsWritten(() => m.Parameter.Setting.Common.Video.UhdLink = InputUhdLink.Quad),
                }.Select(w => Assert.Single(w)).ToList();

                Assert.Equal(words.Count, words.Distinct().Count());
                var device = m.UnitControl.Parameter.VideoProcess;
                // FS2's settings appear on Synchronizers[1], while Synchronizers[0], for FS1,
                // still reads Sdi1.
                Assert.Equal(InputSources.SlotA3, device.Synchronizers[1].InputSource);
                Assert.Equal(LossModes.MuteSeparate, device.Synchronizers[1].LossMode);
                Assert.Equal(InputSources.Sdi1, device.Synchronizers[0].InputSource);
                // The common UHD link setting lands in Sys.InUhdLink.
                Assert.Equal(InputUhdLink.Quad, device.Sys.InUhdLink);
            }
        }

        [Fact]
        public void OutputSelect_EachOutputWritesItsOwnWord()
        {
            using (var m = new Models())
            {
                var outputs = m.Parameter.Setting.Common.Video.OutputSource;
                var sfpc4 = m.Parameter.Setting.Common.SlotOption.Sfpc4;
                // Every common output, every SFPC4 output and the SFPC4 UHD link each write one
                // word.
                var words = outputs.Values.Select(o => Assert.Single(m.WordsWritten(() => o.Source = ExOutputSource.In2)))
                    .Concat(sfpc4.OutputSource.Select(o => Assert.Single(m.WordsWritten(() => o.Source = SFPC4OutputSource.Source4))))
                    .Append(Assert.Single(m.WordsWritten(() => sfpc4.UhdLink = SFPC4OutputUhdLink.QuadLink)))
                    .ToList();

                // Twelve distinct words means no two of these settings share a word.
                Assert.Equal(12, words.Distinct().Count());
                var device = m.UnitControl.Parameter.VideoProcess;
                // The first nine device outputs all read In2, and SFPC4 output index 1 reads
                // Source4.
                Assert.All(device.Sys.OutputSource.Take(9), o => Assert.Equal(ExOutputSource.In2, o.Source));
                Assert.Equal(SFPC4OutputSource.Source4, device.Opt.SFPC4.OutputSource[1].Source);
            }
        }

        [Fact]
        public void BypassReferenceAndLtcOutput_ReachTheUnit()
        {
            using (var m = new Models())
            {
                var video = m.Parameter.Setting.Common.Video;
                // Each bypass entry writes exactly one word; reference and LTC may write any
                // number, and all of them go to UnitHolds.
                var bypass = video.Bypass.Values.Select(b => Assert.Single(m.WordsWritten(() => b.Mode = VideoOperateModes.Operate))).ToList();
                var reference = m.WordsWritten(() => video.ReferenceSource.Source = GenlockSource.External);
                var ltc = m.WordsWritten(() => m.Parameter.Setting.Common.Ancillary.LtcOutputSource = LtcOutputSource.Tcg2);

                // Six distinct bypass words are expected, and device bypass 6 reads Operate.
                Assert.Equal(6, bypass.Distinct().Count());
                var device = m.UnitControl.Parameter.VideoProcess;
                Assert.Equal(VideoOperateModes.Operate, device.Sys.Bypass[6].Mode);
                Assert.Equal(GenlockSource.External, device.Sys.Common.GenlockSource);
                Assert.Equal(LtcOutputSource.Tcg2, device.LtcOutputSource);
                Assert.True(m.UnitHolds(bypass.Concat(reference).Concat(ltc)));
            }
        }
    }
}
