/*
 * Keeps a combo box's selection and an external reactive value in step in both directions,
 * matching items by Index. Choosing an item writes its Index into source. A new source value
 * selects the matching item. ChangeCollection swaps the items on the captured context and then
 * reselects the item matching the last source value. For example, with items 0:"A" and 1:"B" and
 * source at 1, "B" is selected; after ChangeCollection with 1:"X" and 2:"Y", "X" is selected.
 */
using Reactive.Bindings;
using System;
using System.Collections.Generic;
using System.Linq;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;
using System.Threading;

namespace FenveLia.TORRIZA.Core.Base
{
    public class ComboBoxViewModel<T> : ViewModelBase
    {
        private SynchronizationContext Context { get; }

        public ReactiveCollection<ComboBoxItemViewModel<T>> ItemSource { get; }
        public IReactiveProperty<ComboBoxItemViewModel<T>> CurrentItem { get; }

        private IReadOnlyReactiveProperty<T> SourceProperty { get; }

        public ComboBoxViewModel(IEnumerable<ComboBoxItemViewModel<T>> collection, IReactiveProperty<T> source)
        {
            ItemSource = new ReactiveCollection<ComboBoxItemViewModel<T>>();
            // ChangeCollection uses this context for its updates. Construct the view model on the
            // thread that should own ItemSource, because a null context makes ChangeCollection
            // throw.
            Context = SynchronizationContext.Current;

            ItemSource.AddRange(collection);
            CurrentItem = new ReactivePropertySlim<ComboBoxItemViewModel<T>>(ItemSource.FirstOrDefault(item =>
            {
                return item.Index.Equals(source.Value);
            }));

            // XAML => VM
            CurrentItem.Subscribe(val =>
            {
                // A null selection, such as when the list is emptied, leaves source unchanged so
                // that ChangeCollection can restore the matching item afterwards.
                if (val != null)
                {
                    source.Value = val.Index;
                }
            });

            // VM => XAML
            source.Subscribe(val =>
            {
                if (CurrentItem != null)
                {
                    var newItem = ItemSource.FirstOrDefault(item =>
                    {
                        return item.Index.Equals(val);
                    });

                    // If no item matches, the previous selection is kept rather than cleared.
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
            Context.Send(_ =>
            {
                ItemSource.Clear();
            }, null);
            Context.Send(_ =>
            {
                ItemSource.AddRange(source);
            }, null);

            var oldValue = SourceProperty.Value;

            var newItem = ItemSource.FirstOrDefault(val =>
            {
                return val.Index.Equals(oldValue);
            });

            if (newItem != null)
            {
                Context.Send(_ =>
                {
                    CurrentItem.Value = newItem;
                }, null);
            }
        }

    }
}
