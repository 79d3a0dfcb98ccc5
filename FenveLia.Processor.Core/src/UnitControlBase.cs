/*
 * Forwards changes in a parameter list to a remote controller as index/value pairs, and lets
 * callers batch those sends. The constructor wires three controller events and resets the
 * controller's accepted unit types. A change is either sent at once or queued while sending is
 * suspended. Send collapses repeated indexes before handing the list to the controller. Disposal
 * releases the parameter list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Collections.Specialized;

namespace FenveLia.Processor.Core
{
    public abstract partial class UnitControlBase<T> : IDisposable
        where T : IParameter
    {
        private bool disposed;

        /// <summary>
        /// Index/value pairs queued while sending is suspended; repeated indexes stay here until
        /// Send collapses them.
        /// </summary>
        private List<KeyValuePair<int, short>> suspendSendParameters = new List<KeyValuePair<int, short>>();
        /// <summary>
        /// Nesting depth of SuspendSendParameter calls; zero means changes go out immediately.
        /// </summary>
        private int suspendSendParameterCount;

        protected UnitControlBase(IRemoteControl controler, UnitType[] acceptUnitTypes)
        {
            Controler = controler;
            Controler.AllParameterReceived += ControlerAllParameterReceived;
            Controler.ParameterChanged += ControlerParameterChanged;
            Controler.MultipleParameterReceived += ControlerMultipleParameterReceived;
            // The accepted types are cleared first so the controller accepts exactly the array
            // passed in; an empty array leaves none.
            Controler.ClearAcceptUnitTypes();
            foreach (UnitType unittype in acceptUnitTypes)
            {
                Controler.AddAcceptUnitType(unittype);
            }
        }

        ~UnitControlBase()
        {
            Dispose(false);
        }

        protected IRemoteControl Controler
        {
            get;
            private set;
        }

        public bool IsConnected
        {
            get;
            private set;
        }

        public abstract T Parameter
        {
            get;
        }

        /// <summary>
        /// Builds the pair from the list's current value at NewStartingIndex rather than from the
        /// event's item list, then sends it or queues it depending on the suspend count.
        /// </summary>
        protected void ParameterCollectionChanged(
            object sender,
            NotifyCollectionChangedEventArgs e)
        {
            // 現状Addのみ対応。
            var param = new KeyValuePair<int, short>(
                e.NewStartingIndex, this.Parameter[e.NewStartingIndex]);

            if (suspendSendParameterCount == 0)
            {
                Send(new[] { param });
            }
            else
            {
                suspendSendParameters.Add(param);
            }
        }

        public void SuspendSendParameter()
        {
            suspendSendParameterCount++;
        }

        public void ResumeSendParameter()
        {
            // Calls without a matching suspend are ignored, so the counter never drops below zero.
            // The queue goes out once, when the last suspend is resumed.
            if (suspendSendParameterCount > 0)
            {
                suspendSendParameterCount--;
                if (suspendSendParameterCount == 0 && suspendSendParameters.Count != 0)
                {
                    Send(suspendSendParameters);
                    suspendSendParameters.Clear();
                }
            }
        }

        protected void Send(IEnumerable<KeyValuePair<int, short>> parameters)
        {
            var distictParameters = new List<KeyValuePair<int, short>>();
            // Walking backwards keeps the last value per index, and the final Reverse restores
            // forward order. For example, [(3,a),(5,b),(3,c)] reversed becomes
            // [(3,c),(5,b),(3,a)], keeps (3,c) and (5,b), and is sent as [(5,b),(3,c)].
            foreach (var param in parameters.Reverse())
            {
                if (!distictParameters.Exists(d => d.Key == param.Key))
                {
                    distictParameters.Add(param);
                }
            }
            distictParameters.Reverse();

            Controler.SendParameters(distictParameters);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Only an explicit Dispose releases Parameter, because the finalizer passes false.
                // The disposed flag turns repeated calls into no-ops.
                if (disposing && Parameter != null)
                {
                    Parameter.Dispose();
                }
                disposed = true;
            }
        }

        public void Connect(IPAddress address, int port)
        {
        }

        public void Close()
        {
            Controler.Close();
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

    }
}
