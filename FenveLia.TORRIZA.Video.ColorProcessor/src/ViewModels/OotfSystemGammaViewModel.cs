/*
 * Hosts the OOTF adjustment detail for one processor line. OnNavigatedTo stores the id, and
 * Content builds an OotfSystemGammaContentViewModel over that line's DynamicRangeConverter
 * settings, disposing the previous one when the id changes.
 */
using System;
using System.Linq;
using System.Reactive.Linq;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

using Prism.Regions;
using Prism.Mvvm;

using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class OotfSystemGammaViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Nullable, so Content is null until the first navigation.
        /// </summary>
        private IReactiveProperty<ProcessorLines?> Index { get; } = new ReactivePropertySlim<ProcessorLines?>();

        public OotfSystemGammaViewModel()
        {
            this.Content = Index.Select(x =>
            {
                if (x != null)
                {
                    return new OotfSystemGammaContentViewModel(base.SettingModel.Individuals[x.Value].Video.ColorProcessor.DynamicRangeConverter);
                }
                else
                {
                    return null;
                }
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(base.Disposable);
        }

        public IReadOnlyReactiveProperty<OotfSystemGammaContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Before any navigation Index is null, so the comparison is false and Prism never
            // reuses an instance that has not yet been given a line.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }

}
