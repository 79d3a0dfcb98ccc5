using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using FenveLia.Processor.Torriza;
using FenveLia.TORRIZA.Enums.Video;
using UnitStandIn;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    public class TorrizaParameterTests
    {
        // Word numbers of the layout in FenveLia.Processor.Torriza TorrizaStructs.cs.
        private const int UnitNameWord = 27, FsNamesWord = 35;
        private const int Sync1HPhaseWord = 4218, AesGainCh1Word = 8784;

        /// <summary>A UnitControl on a RemoteControlTcp connected to the unit stand-in.</summary>
        private sealed class Torriza : IDisposable
        {
            public UnitConnection Connection { get; }
            public UnitControl Control { get; private set; }
            public Parameter Parameter => Control.Parameter;

            /// <summary>
            /// UnitControl is built inside the UnitConnection callback, which runs before the
            /// connection's address, port and connect permission are set, so the control is
            /// attached and the words are seeded first; Control has a private setter because a
            /// get-only property cannot be assigned from a lambda.
            /// </summary>
            public Torriza(Action<UnitStandIn.UnitServer> beforeConnect = null)
            {
                Connection = new UnitConnection(x =>
                {
                    beforeConnect?.Invoke(x.Unit);
                    Control = new UnitControl(x.Control);
                });
                Connection.WaitInitialized();
            }

            public void Dispose()
            {
                Connection.Dispose();
                Control.Dispose();
            }
        }

        /// <summary>
        /// Packs ASCII text two characters per word, the first in the low byte: "AB" becomes
        /// 0x4241, and an odd last character gets a zero high byte, so "STUDIO-A" fills four words;
        /// words after the text are left as they were.
        /// </summary>
        private static void PutText(short[] block, int word, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            for (var i = 0; i < bytes.Length; i += 2)
            {
                block[word + i / 2] = (short)(bytes[i] | (i + 1 < bytes.Length ? bytes[i + 1] << 8 : 0));
            }
        }

        [Fact]
        public void AfterConnecting_ParameterHoldsTheUnitsWords()
        {
            using (var t = new Torriza(unit =>
            {
                PutText(unit.Block, UnitNameWord, "STUDIO-A");
                PutText(unit.Block, FsNamesWord, "Camera 1");
                // The second name starts eight words after the first.
                PutText(unit.Block, FsNamesWord + 8, "Camera 2");
                unit.Block[Sync1HPhaseWord] = -40;
            }))
            {
                Assert.Equal("STUDIO-A", t.Parameter.UnitName);
                Assert.Equal(new[] { "Camera 1", "Camera 2" }, t.Parameter.FsNames.ToArray());
                Assert.Equal(-40, t.Parameter.VideoProcess.Synchronizers[0].HPhase);
            }
        }

        [Fact]
        public void SettingAProperty_SendsOneChange_AndSuspendedChangesGoOutTogether()
        {
            using (var t = new Torriza())
            {
                var block = t.Connection.Unit.Block;
                var before = (short[])block.Clone();
                t.Parameter.VideoProcess.Synchronizers[0].HPhase = -1200;
                Assert.True(UnitConnection.Eventually(() => block[Sync1HPhaseWord] == -1200));
                Thread.Sleep(200);
                Assert.Single(Enumerable.Range(0, block.Length), i => block[i] != before[i]);

                t.Control.SuspendSendParameter();
                t.Parameter.VideoProcess.Synchronizers[0].HPhase = 300;
                t.Parameter.AudioProcess.Gain.AES.Channels[1].ChannelGain = -25;
                // While suspended nothing is sent, so after the pause the unit still holds the
                // values from before.
                Thread.Sleep(300);
                Assert.Equal(-1200, block[Sync1HPhaseWord]);
                Assert.Equal(0, block[AesGainCh1Word]);
                t.Control.ResumeSendParameter();
                // Resume releases both held changes to the unit.
                Assert.True(UnitConnection.Eventually(() => block[Sync1HPhaseWord] == 300 && block[AesGainCh1Word] == -25));

                // A later suspended change sends only itself, not the queue of the first.
                t.Connection.Unit.Push(Sync1HPhaseWord, 5);
                Assert.True(UnitConnection.Eventually(() => t.Parameter.VideoProcess.Synchronizers[0].HPhase == 5));
                t.Control.SuspendSendParameter();
                t.Parameter.AudioProcess.Gain.AES.Channels[1].ChannelGain = -30;
                t.Control.ResumeSendParameter();
                Assert.True(UnitConnection.Eventually(() => block[AesGainCh1Word] == -30));
                Thread.Sleep(200);
                // The unit keeps 5, so resuming did not resend the earlier 300.
                Assert.Equal(5, block[Sync1HPhaseWord]);
            }
        }

        [Fact]
        public void AWordPushedByTheUnit_ShowsInParameter_AndRaisesPropertyChanged()
        {
            using (var t = new Torriza())
            {
                var changed = 0;
                // The counter is changed with Interlocked and read with Volatile.Read so that a
                // handler running on another thread is seen.
                t.Parameter.PropertyChanged += (s, e) => Interlocked.Increment(ref changed);
                t.Connection.Unit.Push(AesGainCh1Word, 120);
                Assert.True(UnitConnection.Eventually(() => t.Parameter.AudioProcess.Gain.AES.Channels[1].ChannelGain == 120
                    && Volatile.Read(ref changed) > 0));
            }
        }

        [Fact]
        public void Setters_RefuseOutOfRangeValues_AndUndefinedEnumValues()
        {
            using (var t = new Torriza())
            {
                var sync = t.Parameter.VideoProcess.Synchronizers[0];
                Assert.Throws<ArgumentOutOfRangeException>(() => sync.HPhase = 2751);
                Assert.Throws<InvalidEnumArgumentException>(() => sync.FreezeMode = (FreezeMode)99);
                // Neither refused value reached the model or its word, which both keep their
                // earlier value.
                Assert.Equal(0, sync.HPhase);
                Assert.Equal(0, t.Parameter[Sync1HPhaseWord]);
            }
        }

        // Words the code itself makes two properties share (it hands both the same offset).
        private static readonly (string, string)[] Sharing =
        {
            ("Sys.Bypass[2].", "Sys.Bypass[1]."),
            ("Sys.OutEx06UhdLink[1].", "Sys.OutEx06UhdLink[0]."),
            ("Gain.OptionMadi[1].Master", "Gain.OptionMadi[0].Master"),
            ("Gain.OptionDante[1].Master", "Gain.OptionDante[0].Master"),
            ("InputFormat[7].ErrorReset", "InputFormat[3].ErrorReset"),
            ("InputFormat[8].ErrorReset", "InputFormat[4].ErrorReset"),
            ("InputFormat[9].ErrorReset", "InputFormat[5].ErrorReset"),
            ("InputFormat[10].ErrorReset", "InputFormat[6].ErrorReset"),
        };

        [Fact]
        public void EverySettableProperty_WritesItsOwnWords()
        {
            // Every word is first set to this fill, so a setter that stores any value other than
            // the fill shows up as a change.
            const short Fill = 0x5A5A;
            using (var t = new Torriza())
            {
                var p = t.Parameter;
                // Sending stays suspended for the whole test, so the fill and the walk's writes
                // never reach the unit.
                t.Control.SuspendSendParameter();
                for (var i = 0; i < p.Count; i++)
                {
                    p[i] = Fill;
                }
                var written = new List<int>();
                // Each word change reports its word index through NewStartingIndex.
                p.CollectionChanged += (s, e) => written.Add(e.NewStartingIndex);
                var writers = new Dictionary<int, List<string>>();
                var setters = 0;

                // Runs one setter and records its path against every word it changed. It then puts
                // those words back to the fill so the next setter's writes show again.
                void Write(string path, Action write)
                {
                    written.Clear();
                    write();
                    setters++;
                    foreach (var w in written.Distinct())
                    {
                        if (!writers.TryGetValue(w, out var list))
                        {
                            writers[w] = list = new List<string>();
                        }
                        list.Add(path);
                        p[w] = Fill;
                    }
                }

                var failed = ParameterWalker.SetEvery(p, Write);

                Assert.Empty(failed);
                // More than 1000 setters must be reached for the check to count.
                Assert.True(setters > 1000, $"only {setters} setters reached");
                // A word is reported when its writers still differ after Normalize; for example,
                // paths with Sys.Bypass[1]. and Sys.Bypass[2]. both become Sys.Bypass[1]. and
                // count once.
                var shared = writers
                    .Where(w => w.Value.Select(Normalize).Distinct().Count() > 1)
                    .Select(w => $"word {w.Key}: {string.Join(", ", w.Value)}")
                    .ToList();
                Assert.True(shared.Count == 0, string.Join(Environment.NewLine, shared));
            }
        }

        /// <summary>
        /// Applies every pair of Sharing in turn, replacing the first text with the second.
        /// </summary>
        private static string Normalize(string path) =>
            Sharing.Aggregate(path, (s, r) => s.Replace(r.Item1, r.Item2));
    }
}
