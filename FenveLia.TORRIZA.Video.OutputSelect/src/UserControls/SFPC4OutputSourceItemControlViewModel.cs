/*
 * Builds selectors for the SFPC4 card's two output sources and its UHD link, each two-way bound to
 * SFPC4OutputSettingModel, plus enable flags taken from unit and card status. UhdLinkEnabled
 * follows the unit's Has4KOption. Tx1Enable and Tx2Enable follow the status of the first and
 * second Tx modules. Every reactive property and combo box is added to Disposable, so disposing
 * the view model ends these bindings.
 */
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Slot;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.OutputSelect.UserControls
{
    /// <summary>
    /// The source of each SFPC4 output and the SFPC4 output UHD link; each output is enabled while
    /// its Tx module is registered.
    /// </summary>
    public class SFPC4OutputSourceItemControlViewModel : BindableAndDisposableBase
    {
        public SFPC4OutputSourceItemControlViewModel(SFPC4OutputSettingModel setting, UnitStatusModel unit, SFPC4StatusModel status)
        {
            // One item array is built here and shared by both output selectors.
            var sources = EnumHelper.GetCollection<SFPC4OutputSource>().Select(elem => new ComboBoxItemViewModel<SFPC4OutputSource>
            {
                Index = elem,
                Display = EnumHelper.GetEnumAlias(elem),
            }).ToArray();
            // Output1 binds OutputSource[0]; the setting must hold at least two entries, because
            // index 1 is read next.
            Output1 = new ComboBoxViewModel<SFPC4OutputSource>(sources, setting.OutputSource[0].ToReactivePropertyAsSynchronized(m => m.Source).AddTo(Disposable)).AddTo(Disposable);
            Output2 = new ComboBoxViewModel<SFPC4OutputSource>(sources, setting.OutputSource[1].ToReactivePropertyAsSynchronized(m => m.Source).AddTo(Disposable)).AddTo(Disposable);

            var links = EnumHelper.GetCollection<SFPC4OutputUhdLink>().Select(elem => new ComboBoxItemViewModel<SFPC4OutputUhdLink>
            {
                Index = elem,
                Display = EnumHelper.GetEnumAlias(elem),
            }).ToArray();
            // UhdLink is a single property on the setting itself, not one per output.
            UhdLink = new ComboBoxViewModel<SFPC4OutputUhdLink>(links, setting.ToReactivePropertyAsSynchronized(m => m.UhdLink).AddTo(Disposable)).AddTo(Disposable);
            // The UHD link is a 4K setting: it needs the 4K option.
            UhdLinkEnabled = unit.ObserveProperty(m => m.Has4KOption, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // With true, the current module status is emitted at once; any status other than
            // Unregister, whatever it is, makes Tx1Enable true.
            Tx1Enable = status.Txs[0].Module.ObserveProperty(m => m.Status, true)
                .Select(val => val != SFPMStatus.Unregister)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Same rule applied to the second Tx module, so status.Txs must hold at least two
            // entries.
            Tx2Enable = status.Txs[1].Module.ObserveProperty(m => m.Status, true)
                .Select(val => val != SFPMStatus.Unregister)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>Source of SFPC4 output 1 / 2 (Tx 1)</summary>
        public ComboBoxViewModel<SFPC4OutputSource> Output1 { get; }
        /// <summary>Source of SFPC4 output 3 / 4 (Tx 2)</summary>
        public ComboBoxViewModel<SFPC4OutputSource> Output2 { get; }
        public ComboBoxViewModel<SFPC4OutputUhdLink> UhdLink { get; }
        public IReadOnlyReactiveProperty<bool> UhdLinkEnabled { get; }
        public IReadOnlyReactiveProperty<bool> Tx1Enable { get; }
        public IReadOnlyReactiveProperty<bool> Tx2Enable { get; }
    }
}
