/*
 * Builds a source selector for each of the nine video output ports from the shared
 * CommonVideoSettingModel, plus two flags that follow the option the unit reports for slot A. Each
 * selector offers every ExOutputSource value by alias and is two-way bound to its port's
 * OutputSource entry. The flags are derived from UnitStatusModel.SlotAOption and update whenever
 * it changes. Every reactive property and combo box created here is added to Disposable, so
 * disposing the view model drops all the bindings.
 */
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.OutputSelect.UserControls
{
    /// <summary>
    /// The source of each video output; the slot A outputs are enabled by the card slot A holds.
    /// </summary>
    public class OutputSourceItemControlViewModel : BindableAndDisposableBase
    {
        public OutputSourceItemControlViewModel(CommonVideoSettingModel setting, UnitStatusModel unit)
        {
            Sdi1 = CreateSource(setting, OutputPorts.Sdi1);
            Sdi2 = CreateSource(setting, OutputPorts.Sdi2);
            Hdmi = CreateSource(setting, OutputPorts.Hdmi);
            Ex3G1 = CreateSource(setting, OutputPorts.Ex3G1);
            Ex3G2 = CreateSource(setting, OutputPorts.Ex3G2);
            Ex3G3 = CreateSource(setting, OutputPorts.Ex3G3);
            Ex3G4 = CreateSource(setting, OutputPorts.Ex3G4);
            Ex12G1 = CreateSource(setting, OutputPorts.Ex12G1);
            Ex12G2 = CreateSource(setting, OutputPorts.Ex12G2);

            // Passing true makes ObserveProperty emit the current SlotAOption at once, so both
            // flags hold a value before any change arrives; the slim property keeps one
            // subscription to the unit and feeds both flags.
            var slotA = unit.ObserveProperty(m => m.SlotAOption, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Compares against Ex3G44R only; for example Ex12G06 gives Ex3GEnabled false and
            // Ex12GEnabled true.
            Ex3GEnabled = slotA.Select(val => val == SlotAOption.Ex3G44R).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Both flags are false when slot A reports neither Ex3G44R nor Ex12G06.
            Ex12GEnabled = slotA.Select(val => val == SlotAOption.Ex12G06).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// Called once per port, it builds a fresh item array each time; indexing OutputSource by
        /// port requires the setting to hold an entry for that port.
        /// </summary>
        private ComboBoxViewModel<ExOutputSource> CreateSource(CommonVideoSettingModel setting, OutputPorts port)
        {
            var items = EnumHelper.GetCollection<ExOutputSource>().Select(elem => new ComboBoxItemViewModel<ExOutputSource>
            {
                Index = elem,
                Display = EnumHelper.GetEnumAlias(elem),
            }).ToArray();
            return new ComboBoxViewModel<ExOutputSource>(items, setting.OutputSource[port].ToReactivePropertyAsSynchronized(m => m.Source).AddTo(Disposable)).AddTo(Disposable);
        }

        public ComboBoxViewModel<ExOutputSource> Sdi1 { get; }
        public ComboBoxViewModel<ExOutputSource> Sdi2 { get; }
        public ComboBoxViewModel<ExOutputSource> Hdmi { get; }
        public ComboBoxViewModel<ExOutputSource> Ex3G1 { get; }
        public ComboBoxViewModel<ExOutputSource> Ex3G2 { get; }
        public ComboBoxViewModel<ExOutputSource> Ex3G3 { get; }
        public ComboBoxViewModel<ExOutputSource> Ex3G4 { get; }
        public ComboBoxViewModel<ExOutputSource> Ex12G1 { get; }
        public ComboBoxViewModel<ExOutputSource> Ex12G2 { get; }

        /// <summary>Slot A holds the EX3G card</summary>
        public IReadOnlyReactiveProperty<bool> Ex3GEnabled { get; }
        /// <summary>Slot A holds the EX12G card</summary>
        public IReadOnlyReactiveProperty<bool> Ex12GEnabled { get; }
    }
}
