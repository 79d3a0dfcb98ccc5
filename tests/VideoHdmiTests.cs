/*
 * Sets HDMI input, output and output metadata values on the client models and checks their unit
 * words, including the reset that toggles a metadata value. It then seeds the unit's input
 * metadata words and checks that the status model reads them.
 */
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The HDMI setting and metadata models (FenveLia.TORRIZA.Video.Hdmi) over the unit stand-in.
    /// </summary>
    public class VideoHdmiTests
    {
        [Fact]
        public void HdmiAndMetadataSettings_ReachTheUnit_AndUnityTogglesTheLastValue()
        {
            using (var m = new Models())
            {
                var video = m.Parameter.Setting.Common.Video;
                var mode = Assert.Single(m.WordsWritten(() => video.InputHdmi.Mode = HdmiMode.Manual));
                var space = Assert.Single(m.WordsWritten(() => video.OutputHdmi.ColorSpace = HdmiColorSpace.Rgb));
                Assert.NotEqual(mode, space);
                Assert.Equal((short)HdmiMode.Manual, m.Connection.Unit.Block[mode]);
                Assert.Equal((short)HdmiColorSpace.Rgb, m.Connection.Unit.Block[space]);

                var meta = video.OutputHdmiMeta;
                var x = Assert.Single(m.WordsWritten(() => meta.WhitePoint.X = 16000));
                var lumi = Assert.Single(m.WordsWritten(() => meta.DispLumiMax = 1000));
                Assert.Equal(16000, m.Connection.Unit.Block[x]);
                Assert.Equal(1000, m.Connection.Unit.Block[lumi]);

                // Unity goes to the initial value, and again back to the last other one.
                m.WordsWritten(meta.WhitePoint.XReset);
                m.WordsWritten(meta.DispLumiMaxReset);
                // After one reset the words hold 15635 and 100 in place of 16000 and 1000.
                Assert.Equal(15635, m.Connection.Unit.Block[x]);
                Assert.Equal(100, m.Connection.Unit.Block[lumi]);
                m.WordsWritten(meta.WhitePoint.XReset);
                m.WordsWritten(meta.DispLumiMaxReset);
                // The second reset restores the values set before the first.
                Assert.Equal(16000, m.Connection.Unit.Block[x]);
                Assert.Equal(1000, m.Connection.Unit.Block[lumi]);
            }
        }

        [Fact]
        public void HdmiMetadataStatus_ReadsTheInputsWords()
        {
            using (var m = new Models(x =>
            {
                var status = x.UnitControl.Parameter.Status.Video.InputHdmiMeta;
                var unit = x.Connection.Unit.Block;
                // WordOf uses the expression only to name a property: the Eotf word below gets
                // HybridLogGamma although the expression compares with Smpte2084Pq.
                unit[x.WordOf(() => status.Status == HdmiMetadataDetection.DetectedAndReceiving)] = (short)HdmiMetadataDetection.DetectedAndReceiving;
                unit[x.WordOf(() => status.Eotf == HdmiMetadataEotf.Smpte2084Pq)] = (short)HdmiMetadataEotf.HybridLogGamma;
                unit[x.WordOf(() => status.Red.X == 2)] = 32000;
                unit[x.WordOf(() => status.DisplayLumiMax == 2)] = 1000;
            }))
            {
                // The status model is reached through a different path and names the luminance
                // DispLumiMax rather than DisplayLumiMax.
                var model = m.Parameter.Status.Common.VideoTerminalsStatus.InHdmiMeta;
                // Waiting on the detection status first lets the words arrive before the other
                // fields are read.
                Assert.True(UnitConnection.Eventually(() => model.Status == HdmiMetadataDetection.DetectedAndReceiving));
                Assert.Equal(HdmiMetadataEotf.HybridLogGamma, model.Eotf);
                Assert.Equal(32000, model.Red.X);
                Assert.Equal(1000, model.DispLumiMax);
            }
        }
    }
}
