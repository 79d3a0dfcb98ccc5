/*
 * Picks the gain settings for one channel group from either the Madi or the Dante setting pair.
 * Opt chooses the pair: GainIndex.Madi selects Madi1/Madi2, and every other value selects
 * Dante1/Dante2. Index (Ch1to16 or Ch17to32) then selects the first or second setting of that
 * pair. SlaveContent and Content are rebuilt whenever Index or the chosen pair changes. Navigation
 * sets both from the "gainIndex" and "opt" parameters.
 */
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Audio.Gain.Constants;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    public class MadiMasterSlaveGroupGainViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private IReactiveProperty<MadiGainGroupId> Index { get; } = new ReactivePropertySlim<MadiGainGroupId>(MadiGainGroupId.Ch1to16, ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe);

        private IReactiveProperty<GainIndex> Opt { get; } = new ReactivePropertySlim<GainIndex>(GainIndex.Embedded1A, ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe);

        public MadiMasterSlaveGroupGainViewModel()
        {
            var setting = SettingModel.Common.Audio.Gain;

            // ObserveProperty on Value emits the current Opt and then each change. Because Opt
            // starts as Embedded1A, madi1 and madi2 begin with Dante1 and Dante2.
            var madi1 = Opt.ObserveProperty(m =>m.Value).Select(m => m == GainIndex.Madi ? setting.Madi1 : setting.Dante1).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var madi2 = Opt.ObserveProperty(m =>m.Value).Select(m => m == GainIndex.Madi ? setting.Madi2 : setting.Dante2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // CombineLatest fires on each change of Index, madi1 or madi2. OnNavigatedTo sets
            // Index before Opt, so one navigation can create several intermediate view models, and
            // DisposePreviousValue disposes each one when the next arrives.
            SlaveContent = Index.CombineLatest(madi1, madi2, (x, g1, g2) =>
            {
                switch(x)
                {
                    // Only the slave view model receives the group id; Content below gets the
                    // setting alone.
                    case MadiGainGroupId.Ch1to16:   return new GroupGainContentViewModel(g1, MadiGainGroupId.Ch1to16);
                    case MadiGainGroupId.Ch17to32:  return new GroupGainContentViewModel(g2, MadiGainGroupId.Ch17to32);
                    default:                        throw new ArgumentOutOfRangeException(nameof(x), x, null);
                }
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            Content = Index.CombineLatest(madi1, madi2, (x, g1, g2) =>
            {
                switch(x)
                {
                    case MadiGainGroupId.Ch1to16:   return new MasterSlaveGroupGainContentViewModel(g1);
                    case MadiGainGroupId.Ch17to32:  return new MasterSlaveGroupGainContentViewModel(g2);
                    default:                        throw new ArgumentOutOfRangeException(nameof(x), x, null);
                }
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }            
            
        public IRegionManager RegionManager { get; set; }

        public IReadOnlyReactiveProperty<GroupGainContentViewModel> SlaveContent { get; }

        public IReadOnlyReactiveProperty<MasterSlaveGroupGainContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Index is assigned first, so the combined pipelines briefly see the new group with
            // the old Opt.
            Index.Value = (MadiGainGroupId)navigationContext.Parameters["gainIndex"];
            Opt.Value = (GainIndex)navigationContext.Parameters["opt"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only when both the group and the option match.
            return (Index.Value == (MadiGainGroupId)navigationContext.Parameters["gainIndex"]) && (Opt.Value == (GainIndex)navigationContext.Parameters["opt"]);
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
