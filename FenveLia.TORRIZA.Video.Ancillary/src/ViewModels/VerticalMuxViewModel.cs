/*
 * Hosts the vertical multiplex page for one processor line: a content view model wraps the line's
 * vertical multiplex setting, and a command switches the VerticalMuxRegion between the closed
 * caption and aspect views. ContentEnable records which page is selected, and navigating to this
 * view always opens the closed caption page first.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Video.Ancillary.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class VerticalMuxViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private IRegionManager _regionManager;

        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();
        public ReactiveCommand<VerticalMuxId> ContentCallCommand { get; } = new ReactiveCommand<VerticalMuxId>();
        /// <summary>
        /// Holds the selected page; NavigateContent sets it before navigating, so it changes even
        /// when RegionManager is still null and no navigation happens.
        /// </summary>
        public IReactiveProperty<VerticalMuxId> ContentEnable { get; } = new ReactivePropertySlim<VerticalMuxId>();

        public VerticalMuxViewModel()
        {
            ContentCallCommand.Subscribe(NavigateContent);

            ContentEnable.Value = VerticalMuxId.ClosedCaption;

            // Built once for the default line at construction and rebuilt, disposing the old one,
            // whenever Index changes.
            Content =
                Index
                    .Select(x =>
                        new VerticalMuxContentViewModel(SettingModel.Individuals[x].Ancillary.VerticalMux)
                    )
                    .DisposePreviousValue()
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
        }

        private void NavigateContent(VerticalMuxId contentId)
        {
            ContentEnable.Value = contentId;
            switch (contentId)
            {
                case VerticalMuxId.ClosedCaption:
                    RegionManager?.RequestNavigate(LocalRegionNames.VerticalMuxRegion,
                        "ClosedCaptionView",
                        new NavigationParameters {{"id", Index.Value}}
                    );
                    break;
                case VerticalMuxId.Aspect:
                    RegionManager?.RequestNavigate(LocalRegionNames.VerticalMuxRegion,
                        "AspectView",
                        new NavigationParameters {{"id", Index.Value}}
                    );
                    break;
                default:
                    // Reachable only for a value outside the two declared members, such as a cast
                    // integer.
                    throw new ArgumentOutOfRangeException(nameof(contentId), contentId, null);
            }
        }

        public IReadOnlyReactiveProperty<VerticalMuxContentViewModel> Content { get; }

        public IRegionManager RegionManager
        {
            get => _regionManager;
            set => SetProperty(ref _regionManager, value);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            // Opening a line resets the selection to closed caption, even if another page was
            // chosen before.
            NavigateContent(VerticalMuxId.ClosedCaption);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return
                Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }

    /// <summary>
    /// Exposes the vertical multiplex Mode as a stateful button that shows the model's current
    /// value and writes user choices back.
    /// </summary>
    public class VerticalMuxContentViewModel : BindableAndDisposableBase
    {
        public VerticalMuxContentViewModel(Core.Models.Setting.Individual.Ancillary.VerticalMuxModel model)
        {
            // ObserveProperty with true pushes the current Mode at once, so the button starts in
            // step with the model.
            Mode = new StatefulButtonViewModel<Enums.Ancillary.VerticalMuxMode>(
                model.ObserveProperty(m => m.Mode, true),
                value => model.Mode = value
            );
        }

        public StatefulButtonViewModel<Enums.Ancillary.VerticalMuxMode> Mode { get; }
    }
}
