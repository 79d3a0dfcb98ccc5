// Stand-in for Prism's InteractionRequestTrigger and PopupWindowAction, with an action that closes the
// view's window: what the views need to show the pop-ups that this code's view models request.
using System;
using System.Windows;
using Prism.Common;
using Prism.Interactivity.InteractionRequest;

namespace Prism.Interactivity.InteractionRequest
{
    /// <summary>
    /// Runs its actions, with the InteractionRequestedEventArgs, each time the request in SourceObject is
    /// raised.
    /// </summary>
    public class InteractionRequestTrigger : System.Windows.Interactivity.TriggerBase
    {
        public static readonly DependencyProperty SourceObjectProperty =
            DependencyProperty.Register(nameof(SourceObject), typeof(object), typeof(InteractionRequestTrigger), new PropertyMetadata(null, OnSourceObjectChanged));

        public object SourceObject
        {
            get { return GetValue(SourceObjectProperty); }
            set { SetValue(SourceObjectProperty, value); }
        }

        private static void OnSourceObjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var trigger = (InteractionRequestTrigger)d;
            if (e.OldValue is IInteractionRequest oldRequest)
            {
                oldRequest.Raised -= trigger.OnRaised;
            }
            if (e.NewValue is IInteractionRequest newRequest)
            {
                newRequest.Raised += trigger.OnRaised;
            }
        }

        private void OnRaised(object sender, InteractionRequestedEventArgs e)
        {
            if (AssociatedObject != null)
            {
                InvokeActions(e);
            }
        }
    }
}

namespace Prism.Interactivity
{
    /// <summary>
    /// Opens a window (not modal) titled from the notification, holding WindowContent or else a new
    /// WindowContentType. A content or view model that is IInteractionRequestAware gets the notification
    /// and FinishInteraction, which closes the window. The request's callback runs when the window closes.
    /// </summary>
    public class PopupWindowAction : System.Windows.Interactivity.TriggerAction
    {
        public static readonly DependencyProperty WindowContentProperty =
            DependencyProperty.Register(nameof(WindowContent), typeof(FrameworkElement), typeof(PopupWindowAction));

        public static readonly DependencyProperty WindowContentTypeProperty =
            DependencyProperty.Register(nameof(WindowContentType), typeof(Type), typeof(PopupWindowAction));

        public FrameworkElement WindowContent
        {
            get { return (FrameworkElement)GetValue(WindowContentProperty); }
            set { SetValue(WindowContentProperty, value); }
        }

        public Type WindowContentType
        {
            get { return (Type)GetValue(WindowContentTypeProperty); }
            set { SetValue(WindowContentTypeProperty, value); }
        }

        protected override void Invoke(object parameter)
        {
            var args = (InteractionRequestedEventArgs)parameter;
            var content = WindowContent ?? (FrameworkElement)Activator.CreateInstance(WindowContentType);
            var window = new Window { Title = args.Context.Title, Content = content, SizeToContent = SizeToContent.WidthAndHeight };
            MvvmHelpers.ViewAndViewModelAction<IInteractionRequestAware>(content, aware =>
            {
                aware.Notification = args.Context;
                aware.FinishInteraction = window.Close;
            });
            window.Closed += (sender, e) =>
            {
                // Frees a given WindowContent for the next window.
                window.Content = null;
                args.Callback();
            };
            window.Show();
        }
    }

    /// <summary>
    /// Closes the window that holds the element, e.g. on a view model's CloseRequest, and ends the
    /// interaction.
    /// </summary>
    public class CloseWindowAction : System.Windows.Interactivity.TriggerAction
    {
        protected override void Invoke(object parameter)
        {
            Window.GetWindow(AssociatedObject)?.Close();
            (parameter as InteractionRequestedEventArgs)?.Callback();
        }
    }
}
