/*
 * Hosts one mono-sum slot chosen by the "index" navigation parameter. Index starts at -1, meaning
 * no slot. Each new index builds a fresh content view model for that entry of the Monosums
 * settings and disposes the previous one, while -1 gives null Content.
 */
using FenveLia.TORRIZA.Audio.ExRemap.Constants;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Audio.ExRemap.ViewModels
{
    public class MonosumItemViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<int> Index { get; }
            = new ReactivePropertySlim<int>(-1);

        public MonosumItemViewModel()
        {
            var model = SettingModel.Common.Audio.ExtRemap.Monosums;

            Content = Index.Select(i => i != -1
                               ? new MonosumItemContentViewModel(
                                      model[i], SettingModel.Common.Audio.Source, i)
                               : null)
                           .DisposePreviousValue()
                           .ToReadOnlyReactivePropertySlim()
                           .AddTo(Disposable);
        }

        public ReadOnlyReactivePropertySlim<MonosumItemContentViewModel> Content { get; }

        #region Implementations of INavigationAware

        public void OnNavigatedTo(NavigationContext navigationContext)
            => Index.Value = (int)navigationContext.Parameters["index"];

        /// <summary>
        /// Returning true only for the same index lets the region reuse this instance for that slot
        /// and create another one for any other index.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
            => Index.Value == (int)navigationContext.Parameters["index"];

        public void OnNavigatedFrom(NavigationContext navigationContext) { }

        #endregion Implementations of INavigationAware
    }
}
