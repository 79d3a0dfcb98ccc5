/*
 * Checks that the timing setting and video status models write to and read from the right unit
 * words, using the Models fixture's WordsWritten and WordOf helpers. The timing test checks its
 * writes against the device parameters in UnitControl. The status test seeds block words through
 * the constructor callback and reads them back through the status model.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The models behind the timing setting (FenveLia.TORRIZA.Video.SystemPhase) and the video status detail pop-ups (FenveLia.TORRIZA.Video.Status).
    /// </summary>
    public class VideoSystemPhaseStatusTests
    {
        [Fact]
        public void TimingSetting_WritesTheDelays_AndTheResetTogglesTheFrameDelay()
        {
            using (var m = new Models())
            {
                var video = m.Parameter.Setting.Individuals[ProcessorLines.FS2].Video;
                // Each of the five setters must write exactly one word; Assert.Single inside
                // Select unwraps it, and ToList forces every assertion to run.
                var words = new[]
                {
                    m.WordsWritten(() => video.Converter.Delay = 40),
                    m.WordsWritten(() => video.Converter.ConverterDelay.ConverterDelay = ConverterDelay.Fade),
                    m.WordsWritten(() => video.Converter.ConverterDelay.Horizontal = -300),
                    m.WordsWritten(() => video.FrameDelay.DelayMode = MatchingAmountDelay.Enable),
                    m.WordsWritten(() => video.FrameDelay.Delay = 25),
                }.Select(w => Assert.Single(w)).ToList();

                // No two timing settings may share a word.
                Assert.Equal(words.Count, words.Distinct().Count());
                var device = m.UnitControl.Parameter.VideoProcess;
                // Index 1 of Converters and FrameDelays holds FS2, while index 0, which is FS1,
                // must stay at 0.
                Assert.Equal(40, device.Converters[1].FrameDelay);
                Assert.Equal(-300, device.Converters[1].AdjDelay_H);
                Assert.Equal(25, device.FrameDelays[1].Delay);
                Assert.Equal(0, device.FrameDelays[0].Delay);

                // The first reset zeroes the frame delay and the second restores 25, so the model
                // keeps the previous delay.
                m.WordsWritten(video.FrameDelay.DelayReset);
                Assert.Equal(0, device.FrameDelays[1].Delay);
                m.WordsWritten(video.FrameDelay.DelayReset);
                Assert.Equal(25, device.FrameDelays[1].Delay);
            }
        }

        [Fact]
        public void VideoStatus_ShowsPayloadAndTrsErrors_AndEachInputResetsItsOwnCount()
        {
            int trs = 0, payload = 0;
            using (var m = new Models(x =>
            {
                var format = x.UnitControl.Parameter.Status.Video.InputFormat[0];
                trs = x.WordOf(() => format.TrsError == 2);
                // PayloadId[1][0] is the first word of the second payload ID, which SDI1 shows as
                // PayloadId2.
                payload = x.WordOf(() => format.PayloadId[1][0] == 2);
                x.Connection.Unit.Block[trs] = 17;
                // The status shows the low byte of 0x0389 first, so the text starts with 89 03.
                x.Connection.Unit.Block[payload] = 0x0389;
            }))
            {
                var status = m.Parameter.Status.Common;
                var sdi1 = status.VideoTerminalsStatus.Input[InTerminal.Sdi1];
                Assert.Equal(17, sdi1.TrsError);
                Assert.StartsWith("89 03", sdi1.PayloadId2);

                // Every input in VideoTerminalsStatus and every Rx input of SFPC4 in slot A must
                // write one reset word, ten in all and all different.
                var resets = status.VideoTerminalsStatus.Input.Values.Select(i => m.WordsWritten(i.ErrorCountReset))
                    .Concat(status.OptionSlot.SlotA.SFPC4.Rxs.SelectMany(rx => rx.Inputs).Select(i => m.WordsWritten(i.ErrorCountReset)))
                    .SelectMany(w => w).ToList();
                Assert.Equal(10, resets.Count);
                Assert.Equal(resets.Count, resets.Distinct().Count());

                // resets[0] is the word of the first input, which the test takes to be SDI1; each
                // reset adds one modulo 8, so 7 becomes 0.
                var before = m.Connection.Unit.Block[resets[0]];
                m.WordsWritten(sdi1.ErrorCountReset);
                Assert.Equal((before + 1) & 7, m.Connection.Unit.Block[resets[0]]);
            }
        }
    }
}
