/*
 * Receives a channel id through navigation and forwards it to two regions at once, the
 * synchronizer controls and the ancillary vertical demux panel. Navigate is the only place that
 * issues region requests, and it accepts just the Synchronizer id.
 */
using System;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Video.Synchronizer.Constants;
using SynchronizerId = FenveLia.TORRIZA.Video.Ancillary.Constants.SynchronizerId;
using Prism.Regions;
using Reactive.Bindings;

namespace FenveLia.TORRIZA.Video.Synchronizer.ViewModels
{
    /// <summary>
    /// Host view model fenvelia channel; on navigation it fills both the main and the ancillary
    /// content regions with that channel.
    /// </summary>
    public class SynchronizerBaseViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        public IRegionManager RegionManager { get; set; }
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();
        /// <summary>
        /// Starts at Synchronizer; Navigate overwrites it before checking the id.
        /// </summary>
        private IReactiveProperty<SynchronizerId> Id { get; } = new ReactivePropertySlim<SynchronizerId>(SynchronizerId.Synchronizer);

        private void Navigate(SynchronizerId id)
        {
            this.Id.Value = id;
            if (id == SynchronizerId.Synchronizer)
            {
                // Both requests carry the same Index value, so Index must be set before Navigate
                // runs, and RegionManager must already be assigned or the call throws
                // NullReferenceException.
                RegionManager.RequestNavigate(
                    LocalRegionNames.ContentRegion,
                    "SynchronizerView",
                    new NavigationParameters { { "id", Index.Value } });
                    RegionManager.RequestNavigate(
                    LocalRegionNames.ContentRegionAncillary,
                    "AncillaryVerticalDemuxView",
                    new NavigationParameters { { "id", Index.Value } });
                    return;
            }

            // Any other SynchronizerId reaches here and throws before any navigation.
            throw new ArgumentOutOfRangeException(nameof(id), id, null);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            Navigate(SynchronizerId.Synchronizer);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only when the id matches the current one.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }
    }
}
