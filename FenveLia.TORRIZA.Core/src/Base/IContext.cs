/*
 * Abstracts running an Action through a WPF Dispatcher, either directly or as a queued
 * DispatcherOperation.
 */
using System;
using System.Windows.Threading;

namespace FenveLia.TORRIZA.Core.Base {
    public interface IContext {
        bool IsSynchronized { get; }
        void Invoke(Action action);
        /// <summary>
        /// Unlike Invoke, this returns the DispatcherOperation, so callers can await it or check
        /// its status.
        /// </summary>
        DispatcherOperation InvokeAsync(Action action);
    }
}
