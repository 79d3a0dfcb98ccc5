/*
 * Builds the HDMI audio output panel. It holds two group selection combos bound both ways to the
 * first two HdmiGroups entries, a button for the HdmiOutputEnable setting, and a read-only text
 * for the HdmiSelectedFs status value. Settings are read from SettingModel and the status from
 * StatusModel.
 */
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.TORRIZA.Audio.AudioOutput.ViewModels
{
    class HdmiOutputViewModel : ViewModelBase
    {
        public HdmiOutputViewModel()
        {
            var groups = SettingModel.Common.Audio.Output.HdmiGroups;
            // HdmiAudioGroup values whose filters contain "NotImpl" are left out of the choices.
            // The query is deferred, so each combo that enumerates it builds its own item view
            // models.
            var baseCollection = EnumHelper.GetCollection<HdmiAudioGroup>()
                        .Where(elem => !EnumHelper.GetEnumFilters(elem).Contains("NotImpl"))
                        .Select(value =>
                            new ComboBoxItemViewModel<HdmiAudioGroup>()
                            {
                                Index = value,
                                Display = EnumHelper.GetEnumAlias(value)
                            });
            // Range(0, 2) binds groups[0] and groups[1] only, so HdmiGroups must hold at least two
            // entries.
            Group = Enumerable.Range(0, 2).Select(i => new ComboBoxViewModel<HdmiAudioGroup>(baseCollection, groups[i].ToReactivePropertyAsSynchronized(m => m.Group).AddTo(Disposable))).ToList();

            var setting = SettingModel.Common.Audio.Output;
            OutputEnabled = new StatefulButtonViewModel<bool>(
                setting.ObserveProperty(m => m.HdmiOutputEnable, true),
                value => setting.HdmiOutputEnable = value);

            var status = StatusModel.Common.AudioStatus.Output;
            // A null alias becomes an empty string, so the bound text never receives null.
            SelectedFs = status.ObserveProperty(m => m.HdmiSelectedFs, true)
                .Select(val => EnumHelper.GetEnumAlias(val) ?? "")
                .ToReadOnlyReactivePropertySlim(mode: Reactive.Bindings.ReactivePropertyMode.Default)
                .AddTo(Disposable);
        }

        public IRegionManager RegionManager { get; set; }

        public List<ComboBoxViewModel<HdmiAudioGroup>> Group { get; }

        public StatefulButtonViewModel<bool> OutputEnabled { get; }

        public IReadOnlyReactiveProperty<string> SelectedFs { get; }
    }
}
