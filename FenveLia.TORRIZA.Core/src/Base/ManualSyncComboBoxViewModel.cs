/*
 * Keeps a combo box selection in step with a source property by comparing each item's Index with
 * the source value. A source change selects the matching item, and a value with no match leaves
 * the selection as it was. Nothing here writes a selection back to the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Core.Base
{
    public class ManualSyncComboBoxViewModel<T> : ViewModelBase
    {
        private SynchronizationContext Context { get; }

        public ManualSyncComboBoxViewModel(IEnumerable<ComboBoxItemViewModel<T>> collection, IReactiveProperty<T> source)
        {
            ItemSource = new ReactiveCollection<ComboBoxItemViewModel<T>>();
            // Captured at construction, so the object must be created on a thread that has a
            // synchronization context. ChangeCollection runs its updates on that context with
            // Send.
            Context = SynchronizationContext.Current;
            ItemSource.AddRange(collection);
            // Starts as null when no item's Index equals the initial source value.
            CurrentItem = new ReactivePropertySlim<ComboBoxItemViewModel<T>>(ItemSource.FirstOrDefault(item => item.Index.Equals(source.Value)));
            source.Subscribe(val =>
            {
                if (CurrentItem != null)
                {
                    var newItem = ItemSource.FirstOrDefault(item => item.Index.Equals(val));
                    if (newItem != null)
                    {
                        CurrentItem.Value = newItem;
                    }
                }
            });
            SourceProperty = source.ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public void ChangeCollection(IEnumerable<ComboBoxItemViewModel<T>> source)
        {
            Context.Send(d => { ItemSource.Clear(); }, null);
            Context.Send(d => { ItemSource.AddRange(source); }, null);
            // After the items are replaced, the last source value picks the matching new item, so
            // the selection survives the swap when that value still exists.
            var oldValue = SourceProperty.Value;
            var newItem = ItemSource.FirstOrDefault(val => val.Index.Equals(oldValue));
            if (newItem != null)
            {
                Context.Send(d => { CurrentItem.Value = newItem; }, null);
            }
        }

        public ReactiveCollection<ComboBoxItemViewModel<T>> ItemSource { get; }
        public IReactiveProperty<ComboBoxItemViewModel<T>> CurrentItem { get; }
        IReadOnlyReactiveProperty<T> SourceProperty { get; }
    }
}
