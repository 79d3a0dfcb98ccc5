// Stand-in for System.Windows.Interactivity's triggers and actions (TriggerBase, TriggerAction, EventTrigger,
// InvokeCommandAction): written from what this code's views need.
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// Runs its actions when something happens to (or around) the element it is attached to.
    /// </summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Freezable, IAttachedObject
    {
        // A dependency property, so that the actions share the trigger's binding context.
        private static readonly DependencyPropertyKey ActionsPropertyKey =
            DependencyProperty.RegisterReadOnly("Actions", typeof(TriggerActionCollection), typeof(TriggerBase), new PropertyMetadata(null));

        protected TriggerBase()
        {
            SetValue(ActionsPropertyKey, new TriggerActionCollection());
        }

        public TriggerActionCollection Actions => (TriggerActionCollection)GetValue(ActionsPropertyKey.DependencyProperty);

        protected DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// In this stub, attaching a trigger that is already attached just moves it to the new
        /// element; the library's TriggerBase throws InvalidOperationException instead.
        /// </summary>
        public void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject;
            Actions.Attach(associatedObject);
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            Actions.Detach();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions)
            {
                action.CallInvoke(parameter);
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>
    /// Something a trigger does; <see cref="Invoke"/> gets the trigger's parameter (e.g. the event args).
    /// </summary>
    public abstract class TriggerAction : Freezable, IAttachedObject
    {
        protected DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// This stub only stores the element. Unlike the library's TriggerAction, it has no
        /// OnAttached hook and does not throw when the action is already attached elsewhere.
        /// </summary>
        public void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject;
        }

        public void Detach()
        {
            AssociatedObject = null;
        }

        /// <summary>
        /// This stub always invokes the action. The library's TriggerAction has an IsEnabled
        /// property and skips Invoke while it is false.
        /// </summary>
        internal void CallInvoke(object parameter)
        {
            Invoke(parameter);
        }

        protected abstract void Invoke(object parameter);

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>
    /// Runs its actions when the element raises the event named EventName (Loaded unless set).
    /// </summary>
    public class EventTrigger : TriggerBase
    {
        private string _eventName = "Loaded";
        private EventInfo _event;
        private Delegate _handler;

        public string EventName
        {
            get { return _eventName; }
            set
            {
                Unsubscribe();
                _eventName = value;
                Subscribe();
            }
        }

        protected override void OnAttached()
        {
            Subscribe();
        }

        protected override void OnDetaching()
        {
            Unsubscribe();
        }

        private void Subscribe()
        {
            if (AssociatedObject == null)
            {
                return;
            }
            _event = AssociatedObject.GetType().GetEvent(EventName);
            if (_event == null)
            {
                throw new ArgumentException(AssociatedObject.GetType().Name + " has no event named " + EventName + ".");
            }
            var onEvent = typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance);
            _handler = Delegate.CreateDelegate(_event.EventHandlerType, this, onEvent);
            _event.AddEventHandler(AssociatedObject, _handler);
        }

        private void Unsubscribe()
        {
            if (_handler != null)
            {
                _event.RemoveEventHandler(AssociatedObject, _handler);
                _handler = null;
            }
        }

        private void OnEvent(object sender, EventArgs e)
        {
            InvokeActions(e);
        }
    }

    /// <summary>
    /// Executes Command with CommandParameter, when the command can execute.
    /// </summary>
    public class InvokeCommandAction : TriggerAction
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(InvokeCommandAction));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(InvokeCommandAction));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        protected override void Invoke(object parameter)
        {
            var command = Command;
            if (command != null && command.CanExecute(CommandParameter))
            {
                command.Execute(CommandParameter);
            }
        }
    }
}
