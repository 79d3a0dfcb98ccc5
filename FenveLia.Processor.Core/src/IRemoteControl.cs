/*
 * Declares a remote-control contract that raises events as parameters arrive and can send
 * parameters, close, and load or save event memory. It also declares the event argument types for
 * those events. Each parameter is an Int16 value, keyed by an int where a key is used, and the
 * event arguments expose them as read-only collections.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;

namespace FenveLia.Processor.Core
{
    public class AllParameterReceivedEventArgs : EventArgs
    {
        public AllParameterReceivedEventArgs(Int16[] array)
        {
            // ReadOnlyCollection wraps the array without copying it, so later writes to the
            // caller's array show through, and a null array throws ArgumentNullException.
            Parameters = new ReadOnlyCollection<Int16>(array);
        }

        public ReadOnlyCollection<Int16> Parameters
        {
            get;
        }
    }

    public class MultipleParameterReceivedEventArgs : EventArgs
    {
        public MultipleParameterReceivedEventArgs(List<KeyValuePair<int, Int16>> values)
        {
            // The list is wrapped, not copied, in the same way as above.
            Values = new ReadOnlyCollection<KeyValuePair<int, Int16>>(values);
        }

        public ReadOnlyCollection<KeyValuePair<int, Int16>> Values { get; private set; }
    }

    public class ParameterChangedEventArgs : EventArgs
    {
        public ParameterChangedEventArgs(KeyValuePair<int, Int16> parameter)
        {
            Parameter = parameter;
        }

        public KeyValuePair<int, Int16> Parameter { get; private set; }
    }

    public interface IRemoteControl
    {
        event EventHandler<AllParameterReceivedEventArgs> AllParameterReceived;
        event EventHandler<ParameterChangedEventArgs> ParameterChanged;
        event EventHandler<MultipleParameterReceivedEventArgs> MultipleParameterReceived;
        void ClearAcceptUnitTypes();
        void AddAcceptUnitType(UnitType unitType);
        void SendParameters(IEnumerable<KeyValuePair<int, Int16>> parameters);
        void Close();
        bool GetAllParameters();
        bool EventMemoryLoad(int eventMemoryId, int targetFsId);
        bool EventMemorySave(int eventMemoryId);
    }
}
