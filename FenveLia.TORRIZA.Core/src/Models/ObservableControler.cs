/*
 * Wraps a TCP remote-control connection so the UI can bind to its endpoint and react to its
 * events. The constructor builds the connection from the startup address and port. It then starts
 * a 100 ms poll that raises PropertyChanged when the connection's address or port changes
 * underneath. It also turns the connection's lost, initialized and all-parameters-received events
 * into observables. Dispose releases the connection.
 */
using FenveLia.Processor.Core;
using System;
using System.Net;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Core.Models
{
    public class ObservableControler : Prism.Mvvm.BindableBase, IDisposable
    {
        public ObservableControler(StartUpArguments args)
        {
            // The remote address and port come from the startup arguments, while the socket
            // timeout and keep-alive values are fixed here.
            Control = new RemoteControlTcp
            {
                RemotePort = args.Port,
                SocketTimeout = 1500,
                KeepAliveTimespan = 5000,
                RemoteIpAddress = args.Address
            };

            // Polls every 100 ms and compares with the last seen values, so a change made inside
            // Control raises PropertyChanged for bindings.
            var lastAddress = Control.RemoteIpAddress;
            var lastPort = Control.RemotePort;
            Observable.Interval(TimeSpan.FromMilliseconds(100))
                .Subscribe(_ =>
                {
                    var address = Control.RemoteIpAddress;
                    // Static Equals is used so that a null address on either side compares without
                    // throwing.
                    if (!Equals(lastAddress, address))
                    {
                        lastAddress = address;
                        RaisePropertyChanged(nameof(IPAddress));
                    }
                    var port = Control.RemotePort;
                    if (lastPort != port)
                    {
                        lastPort = port;
                        RaisePropertyChanged(nameof(Port));
                    }
                });

            // Each conversion drops the sender and passes on only the event arguments; the handler
            // is attached to Control while a subscription is active and removed when it is
            // disposed.
            Disconnected = Observable.FromEvent<EventHandler, System.EventArgs>(h => (sender, e) => h(e),
                h => Control.ConnectionLost += h, h => Control.ConnectionLost -= h);

            ConnectionInitialized = Observable.FromEvent<EventHandler, System.EventArgs>(h => (sender, e) => h(e),
                h => Control.ConnectionInitialized += h, h => Control.ConnectionInitialized -= h);

            AllParameterReceived = Observable.FromEvent<EventHandler<AllParameterReceivedEventArgs>,
                AllParameterReceivedEventArgs>(h => (sender, e) => h(e),
                h => Control.AllParameterReceived += h, h => Control.AllParameterReceived -= h);
        }

        public void Dispose()
        {
            Control.Dispose();
        }

        /// <summary>
        /// AsObservable hides the underlying sequence, so callers can only subscribe to it.
        /// </summary>
        public IObservable<EventArgs> AsDisconnected()
        {
            return Disconnected.AsObservable();
        }

        public IObservable<EventArgs> AsConnectionInitialized()
        {
            return ConnectionInitialized.AsObservable();
        }

        public IObservable<AllParameterReceivedEventArgs> AsAllParameterReceived()
        {
            return AllParameterReceived.AsObservable();
        }

        private IObservable<EventArgs> Disconnected { get; }
        private IObservable<EventArgs> ConnectionInitialized { get; }
        private IObservable<AllParameterReceivedEventArgs> AllParameterReceived { get; }
        /// <summary>
        /// Control is exposed directly, so callers can change its endpoint without going through
        /// the setters below; the poll in the constructor is what reports those changes to
        /// bindings.
        /// </summary>
        public RemoteControlTcp Control { get; }

        public IPAddress IPAddress
        {
            get => Control.RemoteIpAddress;
            set
            {
                // The setter writes through to Control and raises PropertyChanged only when the
                // value actually differs.
                if (!Equals(Control.RemoteIpAddress, value))
                {
                    Control.RemoteIpAddress = value;
                    RaisePropertyChanged();
                }
            }
        }

        public int Port
        {
            get => Control.RemotePort;
            set
            {
                if (!Equals(Control.RemotePort, value))
                {
                    Control.RemotePort = value;
                    RaisePropertyChanged();
                }
            }
        }

        public EndPoint LocalEndPoint
        {
            get => Control.LocalEndPoint;
            set
            {
                if (!Equals(Control.LocalEndPoint, value))
                {
                    RaisePropertyChanged();
                }
            }
        }
    }
}
