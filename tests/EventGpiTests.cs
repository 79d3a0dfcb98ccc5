/*
 * Checks event and GPI settings in both directions. Model changes must land on the unit as
 * distinct single words. A value the unit pushes for one of those words must then show in the
 * matching model, while the same setting on the other line or slot keeps its value. Pushed values
 * arrive asynchronously, so the models are polled with UnitConnection.Eventually.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Gpi;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The Event tab (FenveLia.TORRIZA.Event) and the GPI tab (FenveLia.TORRIZA.Gpi) through the FenveLia.TORRIZA.Core models they bind: the start-up
    /// event and the event triggers per line, and the GPI cards of slots B, C and E.
    /// </summary>
    public class EventGpiTests
    {
        /// <summary>
        /// The start-up event is stored as a plain number; the triggers are five FS2 flags and one
        /// FS1 flag.
        /// </summary>
        [Fact]
        public void StartUpEventAndTriggers_ReachTheUnit_AndPushedTriggerShows()
        {
            using (var m = new Models())
            {
                var setting = m.Parameter.Setting;
                var startUp = Assert.Single(m.WordsWritten(() => setting.Event.StartUp = 5));
                // Writing 5 leaves 5 in the word, with no encoding between the model and the
                // block.
                Assert.Equal(5, m.UnitControl.Parameter[startUp]);

                var fs2 = setting.EventTriggers[ProcessorLines.FS2];
                var words = new[]
                {
                    Assert.Single(m.WordsWritten(() => fs2.FormatSD = true)),
                    Assert.Single(m.WordsWritten(() => fs2.Format720 = true)),
                    Assert.Single(m.WordsWritten(() => fs2.Format1080 = true)),
                    Assert.Single(m.WordsWritten(() => fs2.Format2160 = true)),
                    Assert.Single(m.WordsWritten(() => fs2.AudioFormat = true)),
                    Assert.Single(m.WordsWritten(() => setting.EventTriggers[ProcessorLines.FS1].FormatSD = true)),
                };
                // Six distinct words show that the FS1 SD trigger is separate from the FS2 one.
                Assert.Equal(words.Length, words.Distinct().Count());

                // Pushing 0 into FS2's SD trigger word must clear FormatSD in the model, while
                // FS1's SD trigger stays set.
                m.Connection.Unit.Push(words[0], 0);
                Assert.True(UnitConnection.Eventually(() => !fs2.FormatSD));
                Assert.True(setting.EventTriggers[ProcessorLines.FS1].FormatSD);
            }
        }

        /// <summary>
        /// The input, output and direction settings of three slots and the operation lock must each
        /// write their own word.
        /// </summary>
        [Fact]
        public void GpiSlots_ReachTheUnit_AndPushedFunctionShows()
        {
            using (var m = new Models())
            {
                var gpi = m.Parameter.Setting.Common.Gpi;
                var words = new[]
                {
                    Assert.Single(m.WordsWritten(() => gpi.SlotB.Inputs[9].Level1 = GpiInputFunction.EventLoad)),
                    Assert.Single(m.WordsWritten(() => gpi.SlotB.Inputs[9].Level2 = 100)),
                    Assert.Single(m.WordsWritten(() => gpi.SlotC.Inputs[9].Level1 = GpiInputFunction.EventLoad)),
                    Assert.Single(m.WordsWritten(() => gpi.SlotC.Outputs[9].Invert = GpiInvert.Invert)),
                    Assert.Single(m.WordsWritten(() => gpi.SlotE.Directions[6].Direction = GpiDirection.Output)),
                    Assert.Single(m.WordsWritten(() => gpi.SlotE.Outputs[6].Level1 = GpiOutputFunction.EventTally)),
                    Assert.Single(m.WordsWritten(() => gpi.OperationLock = GpiOperationLock.Locked)),
                };
                Assert.Equal(words.Length, words.Distinct().Count());
                // The output function is stored as its enum value, as the raw unit word shows.
                Assert.Equal((short)GpiOutputFunction.EventTally, m.Connection.Unit.Block[words[5]]);

                // Slot B input 9 is pushed VideoFreeze; slot C input 9 has the same index but its
                // own word, so it keeps EventLoad.
                m.Connection.Unit.Push(words[0], (short)GpiInputFunction.VideoFreeze);
                Assert.True(UnitConnection.Eventually(() => gpi.SlotB.Inputs[9].Level1 == GpiInputFunction.VideoFreeze));
                Assert.Equal(GpiInputFunction.EventLoad, gpi.SlotC.Inputs[9].Level1);
            }
        }
    }
}
