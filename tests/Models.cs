using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.Processor.Torriza;
using FenveLia.TORRIZA.Core.Models;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The model layer of FenveLia.TORRIZA.Core over the unit stand-in, joined as FACoreModel joins it: a UnitControl
    /// on the connection, FAParameterModel over its Parameter, and a refresh of every model when the
    /// unit's block or a word arrives.
    /// </summary>
    internal sealed class Models : IDisposable
    {
        public UnitConnection Connection { get; private set; }
        public UnitControl UnitControl { get; private set; }
        public FAParameterModel Parameter { get; private set; }

        /// <summary>prepare runs with the block zeroed and before the connection, to find words and fill the unit.</summary>
        public Models(Action<Models> prepare = null)
        {
            var refreshed = new System.Threading.ManualResetEventSlim();
            new UnitConnection(c =>
            {
                Connection = c;
                UnitControl = new UnitControl(c.Control);
                var block = UnitControl.Parameter;
                for (var i = 0; i < block.Count; i++) block[i] = 0;
                prepare?.Invoke(this);
                Parameter = new FAParameterModel(block, unitControl: UnitControl);
                block.PropertyChanged += (s, e) => Parameter.Refresh();
                c.Control.AllParameterReceived += (s, e) => { Parameter.Refresh(); refreshed.Set(); };
            });
            Connection.WaitInitialized();
            Assert.True(refreshed.Wait(15000), "the unit's block did not arrive");
        }

        /// <summary>The word that makes the FenveLia.Processor.Torriza reading hold, found by marking one word at a time.</summary>
        public int WordOf(Func<bool> reads, short mark = 2)
        {
            var block = UnitControl.Parameter;
            for (var i = 0; i < block.Count; i++)
            {
                block[i] = mark;
                var found = reads();
                block[i] = 0;
                if (found) return i;
            }
            throw new InvalidOperationException("no word found");
        }

        /// <summary>
        /// The words a change on a model writes, once the unit holds them. The pause lets the
        /// reply to the last word be read before the next change: RemoteControlTcp parks a word
        /// sent while it reads a reply until a later reply comes.
        /// </summary>
        public List<int> WordsWritten(Action change)
        {
            var words = new List<int>();
            void Record(object s, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) => words.Add(e.NewStartingIndex);
            UnitControl.Parameter.CollectionChanged += Record;
            change();
            UnitControl.Parameter.CollectionChanged -= Record;
            Assert.True(UnitHolds(words));
            System.Threading.Thread.Sleep(100);
            return words;
        }

        public bool UnitHolds(IEnumerable<int> words) => UnitConnection.Eventually(() => words.All(w => Connection.Unit.Block[w] == UnitControl.Parameter[w]));

        public void Dispose()
        {
            Connection.Dispose();
            UnitControl.Dispose();
        }
    }
}
