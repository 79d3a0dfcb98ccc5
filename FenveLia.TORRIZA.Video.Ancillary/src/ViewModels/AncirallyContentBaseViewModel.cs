/*
 * Hosts the selector for the ancillary sub-pages of one processor line and drives navigation of a
 * nested content region. OnNavigatedTo stores the line and then opens the mux page. After that,
 * each button press calls Navigate, which records the chosen id and requests the matching view
 * with the same line as its id parameter. RegionManager must be assigned before either path runs,
 * because Navigate calls it directly.
 */
using System;
using System.Reactive.Linq;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Video.Ancillary.Constants;



namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class AncirallyContentBaseViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();
        /// <summary>
        /// Starts at Mux, so the selector's state matches the page OnNavigatedTo opens.
        /// </summary>
        private IReactiveProperty<AncillaryId> Id { get; } = new ReactivePropertySlim<AncillaryId>(AncillaryId.Mux);


        
        public AncirallyContentBaseViewModel()
        {
            // Id is passed as the button's state source and Navigate as its action, so a press
            // both changes the page and moves the selection.
            SelectButton = new StatefulButtonViewModel<AncillaryId>(Id, Navigate);
        }
        public StatefulButtonViewModel<AncillaryId> SelectButton { get; }
        
        
        
        public IRegionManager RegionManager { get; set; }
        
        
        private void Navigate(AncillaryId id)
        {
            // Id is set before the switch, so it changes even for the demux ids, which request no
            // navigation, and for unlisted values, which then throw.
            Id.Value = id;
            
            switch (id)
            {
                case AncillaryId.HorizontalMux:
                    // Each navigating case forwards the current line under id, the key that the
                    // target view models read in OnNavigatedTo.
                    RegionManager.RequestNavigate(LocalRegionNames.ContentRegion, "HorizontalMuxView", new NavigationParameters{{"id", Index.Value}});
                    break;
                case AncillaryId.VerticalMux:
                    RegionManager.RequestNavigate(LocalRegionNames.ContentRegion, "VerticalMuxView", new NavigationParameters{{"id", Index.Value}});
                    break;
                case AncillaryId.Sd:
                    RegionManager.RequestNavigate(LocalRegionNames.ContentRegion, "SdLineMaskView", new NavigationParameters{{"id", Index.Value}});
                    break;
                case AncillaryId.TimeCode:
                    RegionManager.RequestNavigate(LocalRegionNames.ContentRegion, "TimeCodeView", new NavigationParameters{{"id", Index.Value}});
                    break;
                case AncillaryId.Mux:
                    RegionManager.RequestNavigate(LocalRegionNames.ContentRegion, "AncillaryMuxView", new NavigationParameters{{"id", Index.Value}});
                    break;
                case AncillaryId.HorizontalDemux:
                    break;
                case AncillaryId.VerticalDemux:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(id), id, null);
            }
        }
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The line must be stored first, because Navigate reads Index.Value to build the
            // parameters for the mux page.
            Index.Value = (ProcessorLines) navigationContext.Parameters["id"];
            Navigate(AncillaryId.Mux);
        }
        
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // A different line makes Prism create a separate selector, each with its own Id state.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }
        
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
