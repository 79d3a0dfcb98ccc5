/*
 * Drives the TCP remote control directly against the unit server through UnitConnection, without
 * the model layer. The tests cover the handshake and unit type check, and the full block arriving
 * in one AllParameterReceived. They also cover writes in both directions, including writes issued
 * from inside a received-word handler. The rest cover event memory save, load and raw copy, and
 * the connection lost, reconnect and close paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FenveLia.Processor.Core;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    public class RemoteControlTcpTests
    {
        [Fact]
        public void Connects_ReportsTorriza_AndDeliversTheWholeBlock()
        {
            short[] received = null;
            using (var c = new UnitConnection(x =>
            {
                x.Unit.Block[0] = 7;
                // A negative value far into the block checks that signs and high indices survive
                // the full-block transfer.
                x.Unit.Block[36689] = -3;
                x.Control.AllParameterReceived += (s, e) => received = e.Parameters.ToArray();
            }))
            {
                c.WaitInitialized();
                Assert.Equal(UnitType.TORRIZA, c.Control.UnitType);
                // The received array must have exactly as many words as the server's block.
                Assert.Equal(UnitStandIn.UnitServer.BlockWords, received.Length);
                Assert.Equal(7, received[0]);
                Assert.Equal(-3, received[36689]);
            }
        }

        /// <summary>
        /// With only another unit type accepted, the handshake must not complete within three
        /// seconds and the state must not become Connected.
        /// </summary>
        [Fact]
        public void UnitOfATypeNotAccepted_IsRefused()
        {
            using (var c = new UnitConnection(x =>
            {
                x.Control.ClearAcceptUnitTypes();
                x.Control.AddAcceptUnitType(UnitType.FA9600Test);
            }))
            {
                Assert.False(c.Initialized.Wait(3000));
                Assert.NotEqual(ControlState.Connected, c.Control.ControlState);
            }
        }

        [Fact]
        public void Changes_ReachTheUnit_AndPushedWordsReachTheClient()
        {
            using (var c = new UnitConnection())
            {
                c.WaitInitialized();
                // The unit's word is read without waiting, so ModifyParameter must return only
                // once the unit holds it. A two-word list below checks batches the same way.
                Assert.True(c.Control.ModifyParameter(new List<KeyValuePair<int, short>> { new(100, 42) }));
                Assert.Equal(42, c.Unit.Block[100]);

                Assert.True(c.Control.ModifyParameter(new List<KeyValuePair<int, short>> { new(200, -1), new(201, 5) }));
                Assert.Equal(-1, c.Unit.Block[200]);
                Assert.Equal(5, c.Unit.Block[201]);

                var pushed = new List<KeyValuePair<int, short>>();
                // The list is locked on both sides because the handler and the polling read may
                // run on different threads.
                c.Control.ParameterChanged += (s, e) => { lock (pushed) { pushed.Add(e.Parameter); } };
                c.Unit.Push(300, 9);
                Assert.True(UnitConnection.Eventually(() => { lock (pushed) { return pushed.Contains(new(300, 9)); } }));
            }
        }

        [Fact]
        public void ChangesSentWhileAReplyIsRead_AllReachTheUnit_TheLatestValueWinning()
        {
            using (var c = new UnitConnection(x => x.Control.KeepAliveTimespan = 10000))
            {
                c.WaitInitialized();
                // A handler of a received word runs while the reply is read, as a model refresh does.
                c.Control.ParameterChanged += (s, e) =>
                {
                    if (e.Parameter.Key != 300)
                    {
                        return;
                    }
                    // The first batch is sent from the handler while a reply is still being read.
                    // The second send then writes 5 to word 401; all three words must still reach
                    // the unit, with 401 ending at 5.
                    c.Control.SendParameters(new List<KeyValuePair<int, short>> { new(401, 1), new(402, 2), new(403, 3) });
                    c.Control.SendParameters(new List<KeyValuePair<int, short>> { new(401, 5) });
                };
                c.Unit.Push(300, 9);
                // 402 and 403 show the first batch was not lost. 401 is checked afterwards, when
                // the later value must have won.
                Assert.True(UnitConnection.Eventually(() => c.Unit.Block[402] == 2 && c.Unit.Block[403] == 3));
                Assert.Equal(5, c.Unit.Block[401]);
            }
        }

        [Fact]
        public void EventMemories_SaveLoad_AndRawRoundTrip()
        {
            using (var c = new UnitConnection())
            {
                c.WaitInitialized();
                short[] received = null;
                c.Control.AllParameterReceived += (s, e) => received = e.Parameters.ToArray();

                Assert.True(c.Control.ModifyParameter(new List<KeyValuePair<int, short>> { new(10, 11) }));
                // Memory 3 is saved while word 10 holds 11. After word 10 becomes 99, loading
                // memory 3 restores 11 both in the unit and in the block the client receives.
                Assert.True(c.Control.EventMemorySave(3));
                Assert.True(c.Control.ModifyParameter(new List<KeyValuePair<int, short>> { new(10, 99) }));
                Assert.True(c.Control.EventMemoryLoad(3, 0));
                // received is read without waiting, so the reloaded block must be delivered by the
                // time EventMemoryLoad returns.
                Assert.Equal(11, received[10]);
                Assert.Equal(11, c.Unit.Block[10]);

                // The raw copy of memory 3 is edited at word 20 and restored into memory 5. Memory
                // 5 then holds both the edit and the saved 11 at word 10.
                var raw = c.Control.GetSavedEventData(3);
                raw[20] = 1234;
                Assert.True(c.Control.RestoreSavedEventData(5, raw));
                Assert.Equal(1234, c.Control.GetSavedEventData(5)[20]);
                Assert.Equal(11, c.Control.GetSavedEventData(5)[10]);
            }
        }

        [Fact]
        public void UnitThatClosesTheConnection_IsLost_AndReconnectedWhenItListensAgain()
        {
            // A short socket timeout lets the closed connection be noticed well within the 15000
            // ms wait.
            using (var c = new UnitConnection(x => x.Control.SocketTimeout = 2000))
            {
                c.WaitInitialized();
                var lost = new ManualResetEventSlim();
                c.Control.ConnectionLost += (s, e) => lost.Set();
                // Reset so that the later WaitInitialized waits for the reconnection instead of
                // seeing the first connection.
                c.Initialized.Reset();
                // The new server must listen on the same port for the control to reconnect to it.
                var port = c.Unit.Port;
                c.Unit.Dispose();
                Assert.True(lost.Wait(15000));

                using (var unit = new UnitStandIn.UnitServer(port))
                {
                    short[] received = null;
                    c.Control.AllParameterReceived += (s, e) => received = e.Parameters.ToArray();
                    // Set before Start, so the block sent after reconnection carries it.
                    unit.Block[5] = 55;
                    unit.Start();
                    c.WaitInitialized();
                    Assert.Equal(55, received[5]);
                }
            }
        }

        [Fact]
        public void Close_RaisesConnectionLost_AndStopsReconnecting()
        {
            using (var c = new UnitConnection())
            {
                c.WaitInitialized();
                var lost = 0;
                c.Control.ConnectionLost += (s, e) => Interlocked.Increment(ref lost);
                // ConnectionLost is counted without waiting, so Close must raise it once before
                // returning.
                c.Control.Close();
                Assert.Equal(1, lost);
                Assert.Equal(ControlState.Disconnected, c.Control.ControlState);
                // After 1.5 s no client may be attached, showing there was no reconnect attempt,
                // and further writes must fail.
                Thread.Sleep(1500);
                Assert.Equal(0, c.Unit.ClientCount);
                Assert.False(c.Control.ModifyParameter(new List<KeyValuePair<int, short>> { new(1, 1) }));
            }
        }
    }
}
