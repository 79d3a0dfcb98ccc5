/*
 * Hosts the GPI input page for a navigated slot and port, and rebuilds its content whenever either
 * of them changes. Prism navigation supplies the "slot" and "index" parameters, which set two
 * private reactive values. CombineLatest turns each pair into a GpiInputContentViewModel for that
 * slot's input at that index, or into null for None and SlotE.
 */
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Gpi;
using FenveLia.TORRIZA.Gpi.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Gpi.ViewModels
{
    public class GpiInputViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<GpiOperationSlot> Slot { get; }
            = new ReactivePropertySlim<GpiOperationSlot>();
        private IReactiveProperty<int> Index { get; }
            = new ReactivePropertySlim<int>();

        public GpiInputViewModel()
        {
            var model = SettingModel.Common.Gpi;
            var eventModel = SettingModel.Event;

            // Each new pair builds a fresh content view model, and DisposePreviousValue disposes
            // the one it replaces, which releases that model's bindings to the shared settings.
            Content = Observable
                .CombineLatest(Slot, Index, (slot, index) =>
                {
                    switch (slot)
                    {
                        case GpiOperationSlot.None:
                            return null;
                        case GpiOperationSlot.SlotB:
                            return new GpiInputContentViewModel(model.SlotB.Inputs[index], eventModel);
                        case GpiOperationSlot.SlotC:
                            return new GpiInputContentViewModel(model.SlotC.Inputs[index], eventModel);
                        case GpiOperationSlot.SlotE:
                            return null;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(slot), slot, null);
                    }
                })
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<GpiInputContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Index is set before Slot, so changing both first builds content for the new index
            // under the old slot and then replaces it.
            Index.Value = (int)navigationContext.Parameters["index"];
            Slot.Value = (GpiOperationSlot)navigationContext.Parameters["slot"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true only for the same slot and port lets Prism reuse this instance for
            // that port and create a new one for any other.
            return Index.Value == (int)navigationContext.Parameters["index"]
                   && Slot.Value == (GpiOperationSlot)navigationContext.Parameters["slot"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
