using System;
using System.Windows;
using System.Windows.Threading;

namespace FenveLia.TORRIZA.Core.Base {
    /// <summary>
    /// IContext on the dispatcher of the application's UI thread (the thread that creates it when
    /// there is no application).
    /// </summary>
    public class WpfContext : IContext {
        private readonly Dispatcher _dispatcher = Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;

        public bool IsSynchronized => _dispatcher.CheckAccess();

        /// <summary>
        /// Runs the action at once on the UI thread, else waits until the UI thread has run it.
        /// </summary>
        public void Invoke(Action action) {
            if (IsSynchronized) {
                action();
            }
            else {
                _dispatcher.Invoke(action);
            }
        }

        public DispatcherOperation InvokeAsync(Action action) {
            return _dispatcher.InvokeAsync(action);
        }
    }
}
