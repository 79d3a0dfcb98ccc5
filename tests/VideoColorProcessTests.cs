/*
 * Sets colour processor and processor source values on the client models for lines FS1 and FS2,
 * checking through WordsWritten that each setting writes exactly one word of its own. It then
 * checks that a word pushed by the unit reaches the model and that loading a saved event restores
 * an earlier gain.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.EventMemory;
using FenveLia.TORRIZA.Enums.Video;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The colour processor (FenveLia.TORRIZA.Video.ColorProcessor) and its source (FenveLia.TORRIZA.Video.ColorProcessorSource) through the FenveLia.TORRIZA.Core models their views rest on.
    /// </summary>
    public class VideoColorProcessTests
    {
        [Fact]
        public void ColorProcessorSettings_ReachTheUnit_EachLineAndBlockInItsOwnWord()
        {
            using (var m = new Models())
            {
                var words = new List<int>();
                // Each of the two lines runs the same eleven settings, so 22 words are collected.
                foreach (var line in new[] { ProcessorLines.FS1, ProcessorLines.FS2 })
                {
                    var cp = m.Parameter.Setting.Individuals[line].Video.ColorProcessor;
                    var drc = cp.DynamicRangeConverter;
                    words.Add(Assert.Single(m.WordsWritten(() => cp.ProcessAmp.Amp[ProcessAmpOrders.Pre].VideoLevel = 1100)));
                    words.Add(Assert.Single(m.WordsWritten(() => cp.ProcessAmp.Amp[ProcessAmpOrders.Post].VideoLevel = 900)));
                    words.Add(Assert.Single(m.WordsWritten(() => cp.ColorCorrector.ColorCorrector[ColorCorrectionMode.PreBalanced].WhiteLevel.RLevel = 100)));
                    words.Add(Assert.Single(m.WordsWritten(() => cp.ColorCorrector.ColorCorrector[ColorCorrectionMode.PostBalanced].WhiteLevel.RLevel = 200)));
                    words.Add(Assert.Single(m.WordsWritten(() => cp.ColorCorrector.ColorCorrector[ColorCorrectionMode.Differential].WhiteLevel.RLevel = 300)));
                    words.Add(Assert.Single(m.WordsWritten(() => cp.Knee.KneePoint = 1200)));
                    words.Add(Assert.Single(m.WordsWritten(() => cp.YCbCrClip.WhiteClip = 1000)));
                    words.Add(Assert.Single(m.WordsWritten(() => drc.Bypass = VideoOperateModes.Operate)));
                    words.Add(Assert.Single(m.WordsWritten(() => drc.SdrGain = 600)));
                    words.Add(Assert.Single(m.WordsWritten(() => drc.Ootf[HdrGammaFunction.Eotf].Mode = OotfMode.Ootf)));
                    words.Add(Assert.Single(m.WordsWritten(() => drc.Ootf[HdrGammaFunction.Oetf].Mode = OotfMode.InverseOotf)));
                }

                // All 22 words differ, so the two lines, the Pre and Post amps, the three
                // corrector modes and the Eotf and Oetf entries never share a word.
                Assert.Equal(words.Count, words.Distinct().Count());
                Assert.True(m.UnitHolds(words));
                // The last word collected is FS2's Oetf mode.
                Assert.Equal((short)OotfMode.InverseOotf, m.Connection.Unit.Block[words.Last()]);
            }
        }

        [Fact]
        public void ColorProcessorSource_ReachesTheUnit_AndFollowsIt()
        {
            using (var m = new Models())
            {
                var fs1 = m.Parameter.Setting.Individuals[ProcessorLines.FS1].Video.ProcessorSource;
                var fs2 = m.Parameter.Setting.Individuals[ProcessorLines.FS2].Video.ProcessorSource;
                var word1 = Assert.Single(m.WordsWritten(() => fs1.Source = ColorProcessorSources.Main));
                var word2 = Assert.Single(m.WordsWritten(() => fs2.Source = ColorProcessorSources.MON));

                Assert.NotEqual(word1, word2);
                Assert.Equal((short)ColorProcessorSources.MON, m.Connection.Unit.Block[word2]);
                m.Connection.Unit.Push(word2, (short)ColorProcessorSources.EXT);
                Assert.True(UnitConnection.Eventually(() => fs2.Source == ColorProcessorSources.EXT));
                // The push changed only FS2; FS1 keeps Main.
                Assert.Equal(ColorProcessorSources.Main, fs1.Source);
            }
        }

        [Fact]
        public void LoadEventButton_LoadsItsEventAtOnce_WithoutConfirmation()
        {
            using (var m = new Models())
            {
                var ev = m.Parameter.Setting.Event;
                var load = m.Parameter.Setting.Individuals[ProcessorLines.FS2].Video.EventLoad.Loads[2];
                var number = Assert.Single(m.WordsWritten(() => load.Number = 3));
                Assert.Equal(3, m.Connection.Unit.Block[number]);

                // Gain 50 is saved as event 3 and then overwritten with 90, so the load below can
                // be seen restoring it.
                var gainModel = m.Parameter.Setting.Common.Audio.Gain.Aes.Gains[0];
                var gain = Assert.Single(m.WordsWritten(() => gainModel.Gain = 50));
                ev.SaveEventNum = 3;
                ev.SaveEvent();
                m.WordsWritten(() => gainModel.Gain = 90);

                // Loads event 3, the number just stored on the load slot, in mode All.
                ev.LoadEventWithNumber(load.Number, EventLoadMode.All, false);
                Assert.True(UnitConnection.Eventually(() => gainModel.Gain == 50));
                // The restored gain shows both in the model and in the unit's word.
                Assert.Equal(50, m.Connection.Unit.Block[gain]);
            }
        }
    }
}
