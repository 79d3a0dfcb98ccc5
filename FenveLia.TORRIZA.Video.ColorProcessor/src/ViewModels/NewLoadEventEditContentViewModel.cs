/*
 * Builds one combo box per event load, each two-way bound to that load's Number. Every combo draws
 * on the same choice array, and the choice labels follow the event names as they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class NewLoadEventEditContentViewModel: BindableAndDisposableBase
    {
        public NewLoadEventEditContentViewModel(ColorProcessorEventLoadMode model, IList<EventNameModel> names)
        {
            // Range(0, 102) yields the values 0 to 101; the last one is rewritten below to 900, so
            // the choices become 0 to 100 plus 900.
            var items = Enumerable.Range(0, 100 + 2).Select(val => new ComboBoxItemViewModel<int>() { Display = $"Default", Index = val }).ToArray();
            items[items.Length - 1].Index = 900;
            items[items.Length - 1].Display = $"Not Assign";
            EventNumbers = model.Loads.Select((val) => new ComboBoxViewModel<int>(
                collection: items,
                source: val.ToReactivePropertyAsSynchronized(m => m.Number).AddTo(Disposable)
            )).ToList();

            //event number
            names.Select(m => m.ObserveProperty(x => x.Name).ToReadOnlyReactivePropertySlim().AddTo(Disposable))
               .ForEach((item, index) => item.Subscribe((val) => EventNumbers.ForEach((element) => element.ItemSource[index + 1].Display = val)));
        }

        public List<ComboBoxViewModel<int>> EventNumbers { get; }
    }
}
