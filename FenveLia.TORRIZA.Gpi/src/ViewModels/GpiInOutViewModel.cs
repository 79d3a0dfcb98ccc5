/*
 * Hosts the GPI in/out editor for one port chosen by navigation. A navigation parameter sets
 * Index, and each new Index builds a fresh content view model from the shared setting model. The
 * content view model that was there before is disposed when the next one replaces it.
 */
using System;
using System.Linq.Expressions;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Gpi;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Gpi;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Gpi.ViewModels
{
    public class GpiInOutViewModel : ViewModelBase, INavigationAware
    {
        public GpiInOutViewModel()
        {
            var model = SettingModel.Common.Gpi.SlotE;
            var events = SettingModel.Event;

            // An index of -1 gives null content. DisposePreviousValue releases the old content's
            // subscriptions whenever a new value arrives.
            Content = Index
                .Select(index => (index != -1) ? new GpiInOutContentViewModel(model, events, index) : null)
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }
        
        /// <summary>
        /// Starting at -1 leaves Content null until the first navigation.
        /// </summary>
        private IReactiveProperty<int> Index { get; } = new ReactivePropertySlim<int>(-1);

        public IReadOnlyReactiveProperty<GpiInOutContentViewModel> Content { get; }

        #region INavigationAware members

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The "index" parameter must be a boxed int; otherwise the cast throws.
            Index.Value = (int)navigationContext.Parameters["index"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only for the same port index; a different index makes it
            // create another view.
            return Index.Value == (int)navigationContext.Parameters["index"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion
    }
}
