/*
 * Adds Prism property-change notification and a shared CompositeDisposable that subclasses fill.
 * Dispose releases that collection, and the finalizer runs the same Dispose as a fallback.
 */
using Prism.Mvvm;
using System;
using System.Reactive.Disposables;

namespace FenveLia.TORRIZA.Core.Base
{
    public abstract class BindableAndDisposableBase : BindableBase, IDisposable
    {
        protected CompositeDisposable Disposable { get; } = new CompositeDisposable();

        public virtual void Dispose()
        {
            Disposable?.Dispose();
            GC.SuppressFinalize(this);
        }

        ~BindableAndDisposableBase()
        {
            this.Dispose();
        }
    }

}
