/*
 * Builds the content view model for one GPI output from two navigation parameters, a slot and an
 * output index. Whenever either value changes, a new GpiOutputContentViewModel is built over that
 * slot's output setting and the shared event settings. Slots None and E produce no content.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Gpi.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Gpi.ViewModels
{
    public class GpiOutputViewModel : ViewModelBase, INavigationAware
    {
        public GpiOutputViewModel()
        {
            var model = SettingModel.Common.Gpi;
            var events = SettingModel.Event;

            // ReactivePropertySlim pushes its current value on subscribe, so this fires at once
            // with (None, 0) and gives null; after that it fires on each change of either value.
            Content = Observable.CombineLatest(
                Slot,
                Index,
                (slot, index) =>
                {
                    // Only slots B and C have an Outputs list here; an index outside that list
                    // throws from the indexer.
                    switch (slot)
                    {
                        case GpiOperationSlot.None:
                            return null;
                        case GpiOperationSlot.SlotB:
                            return new
                                    GpiOutputContentViewModel(model.SlotB.Outputs[index],
                                                             events);
                        case GpiOperationSlot.SlotC:
                            return new
                                    GpiOutputContentViewModel(model.SlotC.Outputs[index],
                                                             events);
                        case GpiOperationSlot.SlotE:
                            return null;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(slot),
                                                                  slot,
                                                                  null);
                    }
                })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        /// <summary>
        /// Starts at None, so Content stays null until OnNavigatedTo sets a slot.
        /// </summary>
        private IReactiveProperty<GpiOperationSlot> Slot { get; } = new
            ReactivePropertySlim<GpiOperationSlot>();

        private IReactiveProperty<int> Index { get; } = new
            ReactivePropertySlim<int>();

        public IReadOnlyReactiveProperty<GpiOutputContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Index is set before Slot, so on a fresh instance the Index change alone still yields
            // null. For example, index 2 with SlotB gives (None, 2), which is null, and then
            // SlotB.Outputs[2]. A missing or differently typed parameter makes the cast throw.
            Index.Value = (int)navigationContext.Parameters["index"];
            Slot.Value = (GpiOperationSlot)navigationContext.Parameters["slot"];
        }

        /// <summary>
        /// Prism reuses this instance only when both the index and the slot match, so each slot and
        /// output pair gets its own view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return Index.Value == (int)navigationContext.Parameters["index"]
                   && Slot.Value == (GpiOperationSlot)navigationContext.Parameters["slot"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }
    }
}
