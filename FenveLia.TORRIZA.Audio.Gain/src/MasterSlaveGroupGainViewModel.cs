/*
 * Turns the "gainIndex" navigation parameter into gain content for one group of
 * SettingModel.Common.Audio.Gain. Index drives a reactive chain: it selects the group model, from
 * which a master-and-channels content view model and a channels-only content view model are built;
 * for Embedded1A a second pair is built from Embedded1B, and for the other groups the second pair
 * is null. Each time Index changes, DisposePreviousValue disposes the content objects built for
 * the previous group before the new ones replace them.
 */
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Audio.Gain.Constants;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    /// <summary>
    /// Master and channel gains of the group named by the navigation parameter "gainIndex"
    /// (Embedded1A, Embedded2 or AnalogB). FS 1 has a second group of 16 channels (1B), shown
    /// under the first.
    /// </summary>
    public class MasterSlaveGroupGainViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Starts at Embedded1A and replays its value to each new subscriber, so the pipelines
        /// built in the constructor get a group at once; DistinctUntilChanged skips rebuilding when
        /// navigation repeats the same index.
        /// </summary>
        private IReactiveProperty<GainIndex> Index { get; } = new ReactivePropertySlim<GainIndex>(GainIndex.Embedded1A, ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe);

        public MasterSlaveGroupGainViewModel()
        {
            var setting = SettingModel.Common.Audio.Gain;

            var group = Index.Select(x =>
            {
                switch (x)
                {
                    case GainIndex.Embedded1A:  return setting.Embedded1A;
                    case GainIndex.Embedded2:   return setting.Embedded2;
                    case GainIndex.AnalogB:     return setting.AnalogB;
                    // Any other GainIndex, such as Aes, Madi or Dante, throws here; the switch
                    // accepts just these three groups.
                    default:                    throw new ArgumentOutOfRangeException(nameof(x), x, null);
                }
            }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            Content = group.Select(g => new MasterSlaveGroupGainContentViewModel(g)).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            SlaveContent = group.Select(g => new GroupGainContentViewModel(g)).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            var second = Index.Select(x => x == GainIndex.Embedded1A ? setting.Embedded1B : default(GainGroupModel));
            SecondContent = second.Select(g => g == null ? null : new MasterSlaveGroupGainContentViewModel(g)).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            SecondSlaveContent = second.Select(g => g == null ? null : new GroupGainContentViewModel(g)).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<MasterSlaveGroupGainContentViewModel> Content { get; }

        public IReadOnlyReactiveProperty<GroupGainContentViewModel> SlaveContent { get; }

        public IReadOnlyReactiveProperty<MasterSlaveGroupGainContentViewModel> SecondContent { get; }

        public IReadOnlyReactiveProperty<GroupGainContentViewModel> SecondSlaveContent { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (GainIndex)navigationContext.Parameters["gainIndex"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only when the requested group equals the current one; for
            // a different group it creates a new view and view model.
            return (Index.Value == (GainIndex)navigationContext.Parameters["gainIndex"]);
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
