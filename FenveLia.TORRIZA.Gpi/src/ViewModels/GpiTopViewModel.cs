/*
 * Backs the GPI tab. It builds popup controllers that open the GPI views for slots B, C and E,
 * binds an operation lock button to the shared GPI setting, and mirrors tab visibility from the
 * core model. It also derives an enable flag for each slot from the unit status. Slots B and C
 * open the same view, told apart by a slot navigation parameter, while slot E opens a different
 * view with no parameters.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Gpi;
using FenveLia.TORRIZA.Gpi.Constants;
using FenveLia.TORRIZA.Gpi.Properties;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;
using System.Windows;

namespace FenveLia.TORRIZA.Gpi.ViewModels
{
    public class GpiTopViewModel : ViewModelBase
    {
        public GpiTopViewModel()
        {
            Header = "GPI";
            
            // The "slot" parameter is passed to the navigated view; slots B and C differ only in
            // this value and the title.
            SlotB = new PopupWindowController(new NotificationContent
            {
                    ModuleName = "GpiModule",
                    Title      = "Slot B GPI",
                    ViewName   = nameof(Views.Fa96GpiView),
                    NavigationParameters = new NavigationParameters
                    {
                            { "slot", GpiOperationSlot.SlotB },
                    }
            });

            SlotC = new PopupWindowController(new NotificationContent
            {
                    ModuleName = "GpiModule",
                    Title      = "Slot C GPI",
                    ViewName   = nameof(Views.Fa96GpiView),
                    NavigationParameters = new NavigationParameters
                    {
                            { "slot", GpiOperationSlot.SlotC },
                    }
            });

            // Slot E opens a different view and passes no navigation parameters, so that view
            // receives no slot.
            SlotE = new PopupWindowController(new NotificationContent
            {
                    ModuleName = "GpiModule",
                    Title      = "Slot E GPI",
                    ViewName   = nameof(Views.Fa96Db9View)
            });

            {
                // The model variable is scoped to this block. ObserveProperty with true pushes the
                // current lock value first, so the button starts in sync, and each press writes
                // straight back to the setting.
                var model = SettingModel.Common.Gpi;
                OperationLock = new StatefulButtonViewModel<GpiOperationLock>(
                        model.ObserveProperty(m => m.OperationLock, true),
                        value => model.OperationLock = value);
            }

            // The Visible initial value is replaced as soon as the subscription pushes the model's
            // current value.
            TabVisibility = CoreModel.ObserveProperty(m => m.TabVisibility, true)
                                     .ToReadOnlyReactivePropertySlim(
                                             initialValue: Visibility.Visible)
                                     .AddTo(Disposable);

            var status = StatusModel.Common.UnitStatus;

            // Any option other than Gpi makes the flag false. The same rule applies to slot C.
            IsSlotBEnable = status.ObserveProperty(m => m.SlotBOption, true)
                                  .Select(v => v == SlotBOption.Gpi)
                                  .ToReadOnlyReactivePropertySlim()
                                  .AddTo(Disposable);

            IsSlotCEnable = status.ObserveProperty(m => m.SlotCOption, true)
                                  .Select(v => v == SlotCOption.Gpi)
                                  .ToReadOnlyReactivePropertySlim()
                                  .AddTo(Disposable);

            // Slot E counts as enabled for the Db9Cbl option rather than a Gpi value.
            IsSlotEEnable = status.ObserveProperty(m => m.SlotEOption, true)
                                  .Select(v => v == SlotEOption.Db9Cbl)
                                  .ToReadOnlyReactivePropertySlim()
                                  .AddTo(Disposable);

            // True when at least one slot is enabled. For example, slot B with Gpi, slot C with
            // another option and slot E with Db9Cbl give true, false, true, so the result is true.
            // Each input pushes its value on subscribe, so this has a value at once.
            HasGpiOption = IsSlotBEnable.CombineLatest(IsSlotCEnable,
                                                       IsSlotEEnable,
                                                       (b, c, e) => b || c || e)
                                        .ToReadOnlyReactivePropertySlim()
                                        .AddTo(Disposable);
        }

        public string Header { get; }

        public IReadOnlyReactiveProperty<Visibility> TabVisibility { get; }
        public StatefulButtonViewModel<GpiOperationLock> OperationLock { get; }

        public IReadOnlyReactiveProperty<bool> IsSlotBEnable { get; }
        public IReadOnlyReactiveProperty<bool> IsSlotCEnable { get; }
        public IReadOnlyReactiveProperty<bool> IsSlotEEnable { get; }
        public IReadOnlyReactiveProperty<bool> HasGpiOption { get; }

        public PopupWindowController SlotB { get; }
        public PopupWindowController SlotC { get; }
        public PopupWindowController SlotE { get; }
    }
}
