/*
 * Tests the joined model layer end to end against the unit server through the Models helper.
 * Setting changes must become block words on the unit, and words the unit pushes must refresh both
 * setting and status models. Event memories must save and load through the event model, and paired
 * gain masters must stay in step. The video format status item must compose several status words
 * into one text. Words the prepare step needs are found with WordOf before the models are built,
 * and asynchronous refreshes are awaited with UnitConnection.Eventually.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.Processor.Torriza;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Enums.EventMemory;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The model layer of FenveLia.TORRIZA.Core over the unit stand-in, joined as FACoreModel joins it: a UnitControl
    /// on the connection, FAParameterModel over its Parameter, and a refresh of every model when the
    /// unit's block or a word arrives.
    /// </summary>
    public class ModelLayerTests
    {
        [Fact]
        public void SettingChanges_ReachTheUnitsWords()
        {
            using (var m = new Models())
            {
                var setting = m.Parameter.Setting;
                // A name can span several words, so only NotEmpty is asserted rather than Single.
                var name = m.WordsWritten(() => setting.Common.Unit.UnitName = "Studio A");
                var sync = m.WordsWritten(() => setting.Individuals[ProcessorLines.FS2].Video.Synchronizer.Synchronizer.Mode = SynchronizerMode.Avdl);
                var gain = m.WordsWritten(() => setting.Common.Audio.Gain.Aes.Gains[2].Gain = 120);

                Assert.NotEmpty(name);
                // The synchronizer mode is stored as its enum value in a single word.
                Assert.Equal((short)SynchronizerMode.Avdl, m.UnitControl.Parameter[Assert.Single(sync)]);
                Assert.Equal(120, m.UnitControl.Parameter[Assert.Single(gain)]);
                // On failure, the message lists each word as index:unit value/local value.
                Assert.True(m.UnitHolds(name.Concat(sync).Concat(gain)), string.Join(",", name.Concat(sync).Concat(gain).Select(w => $"{w}:{m.Connection.Unit.Block[w]}/{m.UnitControl.Parameter[w]}")));
                Assert.Equal("Studio A", m.UnitControl.Parameter.UnitName);
            }
        }

        [Fact]
        public void PushedWord_ShowsInSettingAndStatusModels()
        {
            var serial = 0;
            // The serial word's index is found during prepare, with the default mark 2, and kept
            // in serial for the push below.
            using (var m = new Models(x => serial = x.WordOf(() => x.UnitControl.Parameter.UnitInformation.Serial == 2)))
            {
                var gainModel = m.Parameter.Setting.Common.Audio.Gain.Embedded2.Gains[0];
                var gain = Assert.Single(m.WordsWritten(() => gainModel.Gain = 40));
                Assert.True(m.UnitHolds(new[] { gain }));

                // Both pushes arrive unasked; the gain setting and the serial status must each be
                // refreshed from them.
                m.Connection.Unit.Push(gain, -60);
                m.Connection.Unit.Push(serial, 345);
                Assert.True(UnitConnection.Eventually(() => gainModel.Gain == -60));
                Assert.True(UnitConnection.Eventually(() => m.Parameter.Status.Common.UnitStatus.Serial == 345));
            }
        }

        [Fact]
        public void EventMemory_SavesAndLoads_AndReadsTheNames()
        {
            using (var m = new Models(x =>
            {
                var names = x.UnitControl.Parameter.UnitSetting.UnitEvn.EventNames;
                // The mark is chosen so that event name 1 reads "AB" while its first word holds
                // it. The next two lines fill that word and the one after, and name 1 must then
                // read "Even".
                var word = x.WordOf(() => names[1] == "AB", 0x4241);
                x.Connection.Unit.Block[word] = 0x7645;     // "Ev"
                x.Connection.Unit.Block[word + 1] = 0x6E65; // "en"
            }))
            {
                var ev = m.Parameter.Setting.Event;
                // The event model exposes 100 names.
                Assert.Equal(100, ev.EventNames.Count);
                Assert.True(UnitConnection.Eventually(() => ev.EventNames[1].Name == "Even"));

                var gainModel = m.Parameter.Setting.Common.Audio.Gain.Aes.Gains[0];
                var gain = Assert.Single(m.WordsWritten(() => gainModel.Gain = 50));
                Assert.True(m.UnitHolds(new[] { gain }));
                // Saving to memory 3 copies the unit's current words, so memory 3 holds the gain
                // word at 50.
                ev.SaveEventNum = 3;
                ev.SaveEvent();
                Assert.Equal(50, m.Connection.Unit.Memories[3][gain]);

                gainModel.Gain = 90;
                Assert.True(m.UnitHolds(new[] { gain }));
                // After LoadEventWithNumber the unit still holds 90; the gain returns to 50 only
                // once LoadEvent runs.
                ev.LoadEventWithNumber(3, EventLoadMode.All, true);
                Assert.Equal(90, m.Connection.Unit.Block[gain]);
                ev.LoadEvent();
                Assert.True(UnitConnection.Eventually(() => gainModel.Gain == 50));
                Assert.Equal(50, m.Connection.Unit.Block[gain]);
            }
        }

        [Fact]
        public void GainModel_CopiesMadiAndDanteMasterToTheTwin()
        {
            using (var m = new Models())
            {
                var gain = m.Parameter.Setting.Common.Audio.Gain;
                // Setting one master of a pair also sets its twin in the model, yet each change
                // yields a single distinct word. The device view shows the value at the twin's
                // index: OptionMadi[1] for Madi2 and OptionDante[0] for Dante1.
                var madi = m.WordsWritten(() => gain.Madi1.Master = 30);
                var dante = m.WordsWritten(() => gain.Dante2.Master = -45);

                Assert.Equal(30, gain.Madi2.Master);
                Assert.Equal(-45, gain.Dante1.Master);
                Assert.Single(madi.Distinct());
                Assert.Single(dante.Distinct());
                Assert.True(m.UnitHolds(madi.Concat(dante)));
                Assert.Equal(30, m.UnitControl.Parameter.AudioProcess.Gain.OptionMadi[1].Master);
                Assert.Equal(-45, m.UnitControl.Parameter.AudioProcess.Gain.OptionDante[0].Master);
            }
        }

        [Fact]
        public void VideoFormatStatus_CombinesItsWords()
        {
            using (var m = new Models(x =>
            {
                // Each WordOf call finds the word behind one field of input format 0 by marking it
                // with 2; the unit then gets a different value there.
                var format = x.UnitControl.Parameter.Status.Video.InputFormat[0];
                var unit = x.Connection.Unit.Block;
                unit[x.WordOf(() => format.Standard == FormatStandardStatus.Std720)] = (short)FormatStandardStatus.Std1080;
                unit[x.WordOf(() => format.HorizontalSize == FormatHorizontalSizeStatus.Size2048)] = (short)FormatHorizontalSizeStatus.Size1920;
                unit[x.WordOf(() => format.FrameRate == FormatRateStatus.Rate59P)] = (short)FormatRateStatus.Rate59I;
                unit[x.WordOf(() => format.Status == FormatErrorStatus.Loss)] = (short)FormatErrorStatus.NotSupported;
            }))
            {
                var model = m.Parameter.Status.Common.VideoTerminalsStatus.Input[InTerminal.Sdi1];
                // The item wraps the status model and is disposed after the checks.
                using (var item = new VideoFormatStatusItem(model))
                {
                    Assert.True(UnitConnection.Eventually(() => model.Status == FormatErrorStatus.NotSupported));
                    Assert.Equal(FormatStandardStatus.Std1080, model.Standard);
                    // NotSupported status, 1920 width, 1080 standard and the 59.94i rate combine
                    // into one string.
                    Assert.Equal("Not Supported(1920 * 1080 / 59.94i)", item.FormatAndTransmission.Value);
                    Assert.Equal(FrameRateFormat.NotSupported, item.SimpleFormat.Value);
                }
            }
        }
    }
}
