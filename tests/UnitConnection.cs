using System;
using System.Net;
using System.Threading;
using FenveLia.Processor.Core;
using UnitStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The unit stand-in on a free loopback port and a RemoteControlTcp pointed at it.
    /// </summary>
    internal sealed class UnitConnection : IDisposable
    {
        public UnitServer Unit { get; } = new UnitServer(0);
        public RemoteControlTcp Control { get; } = new RemoteControlTcp();
        public ManualResetEventSlim Initialized { get; } = new ManualResetEventSlim();

        public UnitConnection(Action<UnitConnection> beforeConnect = null)
        {
            Unit.Start();
            Control.ConnectionInitialized += (s, e) => Initialized.Set();
            Control.AddAcceptUnitType(UnitType.TORRIZA);
            beforeConnect?.Invoke(this);
            Control.RemoteIpAddress = IPAddress.Loopback;
            Control.RemotePort = Unit.Port;
            Control.ConnectPermission = true;
        }

        public void WaitInitialized() => Assert.True(Initialized.Wait(15000), "the unit did not initialise the connection");

        /// <summary>Polls until the condition holds or five seconds pass.</summary>
        public static bool Eventually(Func<bool> condition)
        {
            // Up to 100 checks 50 ms apart; the loop stops at the first true, and the final call
            // gives the result.
            for (var i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            return condition();
        }

        public void Dispose()
        {
            Control.Dispose();
            Unit.Dispose();
        }
    }
}
