/*
 * Builds the Status tab's view model by turning fields of the unit status model and the core model
 * into read-only reactive properties for binding. The constructor reads
 * StatusModel.Common.UnitStatus once and observes each field with its current value pushed first.
 * It maps raw values into display text such as enum aliases, padded temperatures or a power-supply
 * fallback. Slot option values are cached in local read-only properties so that the per-slot view
 * models and several visibility flags share them. Most derived properties are added to the
 * inherited Disposable, so disposing it stops their updates from the model.
 */
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using static FenveLia.TORRIZA.Enums.Common.SlotBOption;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.ViewBase.Models;
using System;
using System.Windows;

namespace FenveLia.TORRIZA.Status.ViewModels
{
    /// <summary>
    /// Wires all its reactive properties once in the constructor; after that, values change only
    /// when the observed models raise property changes.
    /// </summary>
    public class StatusTopViewModel : ViewModelBase
    {
        public string Header { get; } = "Status";

        /// <summary>
        /// The controller is created with fixed notification content, so the module name, view name
        /// and title it receives are the same for every instance of this view model.
        /// </summary>
        public PopupWindowController SFPC4ModuleStatus { get; } = new PopupWindowController(new NotificationContent
        {
            ModuleName = "SFPC4ModuleStatusModule",
            ViewName = "SFPC4ModuleView",
            Title = "SFPC4 Module Status",
        });

        public StatusTopViewModel()
        {
            // Every subscription below observes this one captured instance, so replacing
            // StatusModel.Common.UnitStatus with another object later would not be seen here.
            var unitStatus = StatusModel.Common.UnitStatus;

            // Passing true makes ObserveProperty emit the current value at subscription, so each
            // property holds a value straight after construction instead of waiting for the first
            // change.
            Fa96Ps = new SoftwareOptionViewModel(
                unitStatus.ObserveProperty(m => m.HasPsOption, true)
            );

            Fa964K = new SoftwareOptionViewModel(
                unitStatus.ObserveProperty(m => m.Has4KOption, true)
            );

            Fa96Udc = new SoftwareOptionViewModel(
                unitStatus.ObserveProperty(m => m.HasUdcOption, true)
            );

            // Unlike the other option view models, this one gets no stream from this constructor.
            Ahdr = new AhdrOptionViewModel();

            // AddTo(Disposable) ties the subscription to the view model's disposable collection;
            // disposing it detaches this property from the unit status model.
            Firmware1Version = unitStatus
                .ObserveProperty(m => m.Firm1Version, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Firmware2Version = unitStatus
                .ObserveProperty(m => m.Firm2Version, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Fpga1Version = unitStatus
                .ObserveProperty(m => m.Fpga1Version, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Fpga2Version = unitStatus
                .ObserveProperty(m => m.Fpga2Version, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Fpga3Version = unitStatus
                .ObserveProperty(m => m.Fpga3Version, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // GetEnumAlias can return null here, and the coalescing turns that into an empty
            // string, so SystemMode never holds null.
            SystemMode = unitStatus
                .ObserveProperty(m => m.SystemMode, true)
                .Select(val => EnumHelper.GetEnumAlias(val) ?? "")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // The alignment specifier right-pads the value to a width of four before the unit, so
            // 45 becomes "  45℃" and 105 becomes " 105℃".
            Fpga1Temperature = unitStatus
                .ObserveProperty(m => m.Fpga1Temperature, true)
                .Select(val => $"{val,4}℃")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Fpga2Temperature = unitStatus
                .ObserveProperty(m => m.Fpga2Temperature, true)
                .Select(val => $"{val,4}℃")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // No null coalescing is applied to the fan, DC power 1 or DC power 2 aliases, so these
            // properties can hold null where SystemMode would hold an empty string.
            Fan1 = unitStatus
                .ObserveProperty(m => m.Fan1, true)
                .Select(val => EnumHelper.GetEnumAlias(val))
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Fan2 = unitStatus
                .ObserveProperty(m => m.Fan2, true)
                .Select(val => EnumHelper.GetEnumAlias(val))
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Fan3 = unitStatus
                .ObserveProperty(m => m.Fan3, true)
                .Select(val => EnumHelper.GetEnumAlias(val))
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            DcPower1 = unitStatus
                .ObserveProperty(m => m.DcPower1, true)
                .Select(val => EnumHelper.GetEnumAlias(val))
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // CombineLatest emits only after both sources have produced a value, which happens at
            // once because both push their current value. If HasPsOption is false the text is "Not
            // Installed" whatever DcPower2 reports. If it is true, a later change to either field
            // recomputes the alias.
            DcPower2 = unitStatus
                .ObserveProperty(m => m.HasPsOption, true)
                .CombineLatest(
                    unitStatus.ObserveProperty(m => m.DcPower2, true),
                    (ps, sts) => ps ? EnumHelper.GetEnumAlias(sts) : "Not Installed")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // The version comes from CoreModel rather than the unit status, so it does not depend
            // on the connected unit.
            GuiVersion = CoreModel
                .ObserveProperty(m => m.Version, true)
                .ToReadOnlyReactivePropertySlim();

            // スロットオプションのイベント変更通知実装
            ReadOnlyReactivePropertySlim<SlotAOption> slotAOption = unitStatus
                .ObserveProperty(m => m.SlotAOption, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Caching each slot option in a read-only property lets the slot view model and the
            // visibility flags below reuse one subscription to the model field.
            ReadOnlyReactivePropertySlim<SlotBOption> slotBOption = unitStatus
                .ObserveProperty(m => m.SlotBOption, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            ReadOnlyReactivePropertySlim<SlotCOption> slotCOption = unitStatus
                .ObserveProperty(m => m.SlotCOption, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            ReadOnlyReactivePropertySlim<SlotDOption> slotDOption = unitStatus
                .ObserveProperty(m => m.SlotDOption, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            ReadOnlyReactivePropertySlim<SlotEOption> slotEOption = unitStatus
                .ObserveProperty(m => m.SlotEOption, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Each slot view model receives the cached property, so it sees the same current value
            // as the flags derived from it.
            SlotA = new SlotOptionViewModel<SlotAOption>(slotAOption);

            SlotB = new SlotOptionViewModel<SlotBOption>(slotBOption);

            SlotC = new SlotOptionViewModel<SlotCOption>(slotCOption);

            SlotD = new SlotOptionViewModel<SlotDOption>(slotDOption);

            SlotE = new SlotOptionViewModel<SlotEOption>(slotEOption);

            // True for every slot A option except None.
            ShowSlotAInfo = slotAOption
                .Select(val =>
                    val != SlotAOption.None)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Narrower than ShowSlotAInfo: only the Sfpc4 option enables the SFPC4 status, for
            // example with SFPC4ModuleStatus.
            ShowSFPC4Status = slotAOption
                .Select(val =>
                    val == SlotAOption.Sfpc4)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Only these five slot B options are true; None and any other value are false.
            ShowSlotBInfo = slotBOption
                .Select(val =>
                    val == SlotBOption.SFPC4_Fpga2 ||
                    val == SlotBOption.SFPC4 ||
                    val == SlotBOption.SFPD1_Fpga1 ||
                    val == SlotBOption.SFPD1 ||
                    val == SlotBOption.Dante)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // This is a subset of ShowSlotBInfo. For example, SFPC4 and SFPD1_Fpga1 show slot B
            // info but are false here, while SFPC4_Fpga2, SFPD1 and Dante are true for both.
            ShowSlotBFpga2 = slotBOption
                .Select(val =>
                    val == SlotBOption.SFPC4_Fpga2 ||
                    val == SlotBOption.SFPD1 ||
                    val == SlotBOption.Dante)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // The Dante status flag is true only for the Dante option.
            ShowDanteStatus = slotBOption
                .Select(val =>
                    val == SlotBOption.Dante
                )
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // This is read from the option slot model, not from unit status, and is computed
            // whatever slot B option is set; ShowDanteStatus is the separate flag for when Dante
            // applies. The coalescing keeps it from ever holding null.
            DanteDeviceStatus = StatusModel.Common.OptionSlot.SlotB.Dante.ObserveProperty(m => m.DeviceStatus, true)
                .Select(val => EnumHelper.GetEnumAlias(val) ?? "")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Slot C info is shown only for the SFPC4 option.
            ShowSlotCInfo = slotCOption
                .Select(val =>
                    val == SlotCOption.SFPC4)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // スロットオプション情報のViewModel生成
            SlotAInfo = new SlotInfoViewModel(unitStatus.SlotAInfo);
            // Like slot A, slots B and C get their info objects directly rather than through an
            // observed stream. Each view model is bound to the object present when this
            // constructor runs.
            SlotBInfo = new SlotInfoViewModel(unitStatus.SlotBInfo);
            SlotCInfo = new SlotInfoViewModel(unitStatus.SlotCInfo);

            // Interpolation turns the serial into its string form, and a null value becomes an
            // empty string rather than null.
            Serial = unitStatus
                .ObserveProperty(m => m.Serial, true)
                .Select(val => $"{val}")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // The tab's Visibility comes from CoreModel, so it is controlled outside the unit
            // status.
            TabVisibility = CoreModel
                .ObserveProperty(m => m.TabVisibility, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<Visibility> TabVisibility { get; }

        public IReadOnlyReactiveProperty<string> Firmware1Version { get; }

        public IReadOnlyReactiveProperty<string> Firmware2Version { get; }

        public IReadOnlyReactiveProperty<string> Fpga1Version { get; }

        public IReadOnlyReactiveProperty<string> Fpga2Version { get; }

        public IReadOnlyReactiveProperty<string> Fpga3Version { get; }

        public IReadOnlyReactiveProperty<string> Fpga1Temperature { get; }

        public IReadOnlyReactiveProperty<string> Fpga2Temperature { get; }

        public IReadOnlyReactiveProperty<string> SystemMode { get; }

        public IReadOnlyReactiveProperty<string> Fan1 { get; }

        public IReadOnlyReactiveProperty<string> Fan2 { get; }

        public IReadOnlyReactiveProperty<string> Fan3 { get; }

        public IReadOnlyReactiveProperty<string> DcPower1 { get; }

        /// <summary>
        /// Holds "Not Installed" whenever HasPsOption is false; see the constructor.
        /// </summary>
        public IReadOnlyReactiveProperty<string> DcPower2 { get; }

        public IReadOnlyReactiveProperty<string> Serial { get; }

        public IReadOnlyReactiveProperty<string> GuiVersion { get; }

        /// <summary>
        /// Fa96Ps and DcPower2 both depend on HasPsOption, so a change to that flag updates both.
        /// </summary>
        public SoftwareOptionViewModel Fa96Ps { get; }

        public SoftwareOptionViewModel Fa964K { get; }

        public AhdrOptionViewModel Ahdr { get; }

        public SoftwareOptionViewModel Fa96Udc { get; }

        public SlotOptionViewModel<SlotAOption> SlotA { get; }

        public SlotOptionViewModel<SlotBOption> SlotB { get; }

        public SlotOptionViewModel<SlotCOption> SlotC { get; }

        public SlotOptionViewModel<SlotDOption> SlotD { get; }

        public SlotOptionViewModel<SlotEOption> SlotE { get; }

        public SlotInfoViewModel SlotAInfo { get; }

        public SlotInfoViewModel SlotBInfo { get; }

        public SlotInfoViewModel SlotCInfo { get; }

        public IReadOnlyReactiveProperty<bool> ShowSlotAInfo { get; }

        public IReadOnlyReactiveProperty<bool> ShowSlotBInfo { get; }

        /// <summary>
        /// Can be true only when ShowSlotBInfo is also true, because its option set is contained in
        /// that property's set.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> ShowSlotBFpga2 { get; }

        public IReadOnlyReactiveProperty<bool> ShowSlotCInfo { get; }

        public IReadOnlyReactiveProperty<bool> ShowSFPC4Status { get; }

        public IReadOnlyReactiveProperty<bool> ShowDanteStatus { get; }

        /// <summary>
        /// Always a string, possibly empty, even when slot B is not set to Dante.
        /// </summary>
        public IReadOnlyReactiveProperty<string> DanteDeviceStatus { get; }
    }
}
