// Stand-in for Prism's interaction requests (Prism.Interactivity.InteractionRequest): written from their
// callers in this code. The view side (the trigger and the pop-up window action) is in stubs/Prism.Wpf.
using System;

namespace Prism.Interactivity.InteractionRequest
{
    public interface INotification
    {
        string Title { get; set; }

        object Content { get; set; }
    }

    public class Notification : INotification
    {
        public string Title { get; set; }

        public object Content { get; set; }
    }

    /// <summary>
    /// Implemented by the view model of a pop-up's content: the pop-up hands it the notification and a way
    /// to close the pop-up.
    /// </summary>
    public interface IInteractionRequestAware
    {
        INotification Notification { get; set; }

        Action FinishInteraction { get; set; }
    }

    public class InteractionRequestedEventArgs : EventArgs
    {
        public InteractionRequestedEventArgs(INotification context, Action callback)
        {
            Context = context;
            Callback = callback;
        }

        public INotification Context { get; }

        /// <summary>
        /// To be run by the view when the interaction ends (the pop-up closes).
        /// </summary>
        public Action Callback { get; }
    }

    /// <summary>
    /// What a view's trigger listens to, whatever the notification type.
    /// </summary>
    public interface IInteractionRequest
    {
        event EventHandler<InteractionRequestedEventArgs> Raised;
    }

    /// <summary>
    /// Lets a view model ask its view for an interaction (a pop-up) without knowing the view.
    /// </summary>
    public class InteractionRequest<T> : IInteractionRequest where T : INotification
    {
        public event EventHandler<InteractionRequestedEventArgs> Raised;

        public void Raise(T context)
        {
            Raise(context, _ => { });
        }

        /// <summary>
        /// <paramref name="callback"/> runs with the same context when the view ends the interaction.
        /// </summary>
        public void Raise(T context, Action<T> callback)
        {
            Raised?.Invoke(this, new InteractionRequestedEventArgs(context, () => callback(context)));
        }
    }
}
