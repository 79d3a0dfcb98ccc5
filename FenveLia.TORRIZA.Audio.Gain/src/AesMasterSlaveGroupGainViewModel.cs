/*
 * Builds the child view models for the AES or option gain page from one GainIndex that navigation
 * supplies as "gainIndex". Index ignores repeated values and replays its value to new subscribers.
 * As a result, Content, SlaveContent and EnableControls are first computed at construction for
 * Embedded1A, and again only when a different index arrives. Aes and Option map to their gain
 * settings and input terminals, while the three Embedded values yield null for all three
 * properties. Every subscription is added to Disposable, so it ends with the view model.
 */
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Audio.Gain.Constants;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Enums.Common;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    public class AesMasterSlaveGroupGainViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private IReactiveProperty<GainIndex> Index { get; } = new ReactivePropertySlim<GainIndex>(GainIndex.Embedded1A, ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe);

        public AesMasterSlaveGroupGainViewModel()
        {
            var setting = SettingModel.Common.Audio.Gain;

            // DisposePreviousValue disposes the previously emitted content view model whenever a
            // new one is produced. For example, switching from Aes to Option releases the Aes
            // instance.
            Content  = Index.Select(x =>
            {
                switch(x)
                {
                    case GainIndex.Aes:             return new MasterSlaveGroupGainContentViewModel(setting.Aes);
                    case GainIndex.Option:          return new MasterSlaveGroupGainContentViewModel(setting.Option);
                    case GainIndex.Embedded1A:      return default(MasterSlaveGroupGainContentViewModel);
                    case GainIndex.Embedded1B:      return default(MasterSlaveGroupGainContentViewModel);
                    case GainIndex.Embedded2:       return default(MasterSlaveGroupGainContentViewModel);
                    // GainIndex values not listed here, such as AnalogB or Madi, throw from inside
                    // the selector when Index changes to them.
                    default:                        throw new ArgumentOutOfRangeException(nameof(x), x, null);                    
                }
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Uses the same index mapping as Content, but yields the group-only view model for the
            // slave area.
            SlaveContent = Index.Select(m =>
            {
                switch(m)
                {
                    case GainIndex.Aes:             return new GroupGainContentViewModel(setting.Aes);
                    case GainIndex.Option:          return new GroupGainContentViewModel(setting.Option);
                    case GainIndex.Embedded1A:      return default(GroupGainContentViewModel);
                    case GainIndex.Embedded1B:      return default(GroupGainContentViewModel);
                    case GainIndex.Embedded2:       return default(GroupGainContentViewModel);
                    default:                        throw new ArgumentOutOfRangeException(nameof(m), m, null);
                }
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            var ioTerminals = SettingModel.Common.Audio.Input;

            // enableSD1 is true while slot C reports Analog, and enableSD2 is true while slot B
            // reports AesUblc. ObserveProperty keeps both flags current as the unit status
            // changes.
            var enableSD1 = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotCOption).Select(val => val == SlotCOption.Analog)
                                        .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var enableSD2 = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption).Select(val => val == SlotBOption.AesUblc)
                                        .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // True when either slot flag is true. For example, slot C Analog with slot B in any
            // option gives true.
            var hasUblc = enableSD1.CombineLatest(enableSD2, (b, c) => b || c).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // This pipeline has no DisposePreviousValue, unlike Content and SlaveContent.
            EnableControls = Index.Select(m =>
            {
                switch(m)
                {
                    case GainIndex.Embedded1A:    return default(EnableControlViewModel);
                    case GainIndex.Embedded1B:    return default(EnableControlViewModel);
                    case GainIndex.Embedded2:     return default(EnableControlViewModel);
                    case GainIndex.Aes:           return new EnableControlViewModel(ioTerminals.Aes.Terminals, hasUblc);
                    // Option gets its own terminal list and a constant false flag in place of
                    // hasUblc.
                    case GainIndex.Option:        return new EnableControlViewModel(ioTerminals.Option.Aes.Terminals, new ReactivePropertySlim<bool>(false));
                    default:                      throw new ArgumentOutOfRangeException(nameof(m), m, null);                    
                }
            }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }
            
        public IRegionManager RegionManager { get; set; }

        public IReadOnlyReactiveProperty<MasterSlaveGroupGainContentViewModel> Content { get; }

        public IReadOnlyReactiveProperty<GroupGainContentViewModel> SlaveContent { get; }

        public IReadOnlyReactiveProperty<EnableControlViewModel> EnableControls { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Assigning Index drives all three derived properties. Assigning the same value again
            // is ignored because of DistinctUntilChanged.
            Index.Value = (GainIndex)navigationContext.Parameters["gainIndex"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only for the same gainIndex; otherwise it creates a new
            // one.
            return (Index.Value == (GainIndex)navigationContext.Parameters["gainIndex"]);
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
