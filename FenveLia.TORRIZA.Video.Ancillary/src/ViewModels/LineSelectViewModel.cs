/*
 * Hosts the line-select content for the processor line that navigation names in "id", swapping in
 * a freshly built content view model when that id changes.
 */
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class LineSelectViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Nullable so Content stays null until the first navigation supplies an id.
        /// </summary>
        private IReactiveProperty<ProcessorLines?> Index { get; } =
            new ReactivePropertySlim<ProcessorLines?>();

        public LineSelectViewModel()
        {
            // DisposePreviousValue disposes the outgoing content and its model bindings before the
            // new one takes over; ReactivePropertySlim skips equal values by default, so
            // navigating again with the same id keeps the existing content.
            Content = Index.Select(x => x.HasValue
                                            ? new LineSelectContentViewModel(
                                                SettingModel.Individuals[x.Value].Ancillary.VerticalMux)
                                            : null)
                           .DisposePreviousValue()
                           .ToReadOnlyReactivePropertySlim()
                           .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<LineSelectContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
            => Index.Value = (ProcessorLines)navigationContext.Parameters["id"];

        public bool IsNavigationTarget(NavigationContext navigationContext)
            => Index.Value == (ProcessorLines)navigationContext.Parameters["id"];

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
