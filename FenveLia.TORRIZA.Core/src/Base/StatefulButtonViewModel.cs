/*
 * Wraps an observable and an action for a button: Property mirrors the observable's latest value
 * and is tied to the inherited Disposable, and Command forwards each execution parameter to the
 * action.
 */
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Core.Base
{
    public class StatefulButtonViewModel<T> : ViewModelBase
    {
        public StatefulButtonViewModel(IObservable<T> observable,Action<T> action)
        {

            Command = new ReactiveCommand<T>();
            Property = observable.ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Each execution passes its T parameter straight to the action; this subscription is
            // not added to Disposable.
            Command.Subscribe(action);
        }
        public IReadOnlyReactiveProperty<T> Property { get; }
        public ReactiveCommand<T> Command { get; }



    }
}
