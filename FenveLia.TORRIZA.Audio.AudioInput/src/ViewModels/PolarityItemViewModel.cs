/*
 * Hosts one polarity item view and rebuilds its content view model whenever navigation supplies a
 * new flat channel index.
 */
using System;
using System.Reactive.Linq;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;

namespace FenveLia.TORRIZA.Audio.AudioInput.ViewModels
{
    public class PolarityItemViewModel : ViewModelBase, INavigationAware
    {
        #region Properties
        private IReactiveProperty<int> Index { get; } = new ReactivePropertySlim<int>();

        public IReadOnlyReactiveProperty<PolarityItemContentViewModel> Content { get; }
        #endregion

        #region Constructors
        public PolarityItemViewModel()
        {
            // DisposePreviousValue disposes the old content view model when a new index produces a
            // replacement, so its subscriptions stop.
            Content = Index.Select(i => new PolarityItemContentViewModel(i)).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }
        #endregion

        #region INavigationAware
        public void OnNavigatedTo(NavigationContext navigationContext)             => Index.Value = (int)navigationContext.Parameters["index"];
        /// <summary>
        /// Prism reuses this instance only for the same index; a different index gets a fresh item
        /// view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)        => Index.Value == (int)navigationContext.Parameters["index"];
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
        #endregion
    }
}
