/*
 * Hosts the time code page for one processor line: when navigated to with a line id, it fills its
 * four sub-regions with the input status view, the embedded view and two generator views, passing
 * the same id down to each.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Video.Ancillary.Constants;
using Prism.Regions;
using Reactive.Bindings;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class TimeCodeViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>
        /// Assigned from outside through IRegionManagerAware; Initialize dereferences it directly,
        /// so it must be set before OnNavigatedTo.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        /// <summary>
        /// For each request Prism asks the region's existing views through IsNavigationTarget
        /// whether one can be reused for these parameters.
        /// </summary>
        private void Initialize()
        {
            RegionManager.RequestNavigate(LocalRegionNames.InputTimeCodeStatusRegion,
                "InputTimeCodeStatusView",
                new NavigationParameters
                {
                    {"id", Index.Value}
                }
            );
            RegionManager.RequestNavigate(LocalRegionNames.TimeCodeEmbeddedRegion,
                "TimeCodeEmbeddedView",
                new NavigationParameters
                {
                    {"id", Index.Value}
                }
            );
            // Both generator regions use one view; the type parameter tells them apart, Type2 (VITC)
            // here and Type1 (LTC) below.
            RegionManager.RequestNavigate(LocalRegionNames.TimeCodeGenerator1Region,
                "TimeCodeGeneratorView",
                new NavigationParameters
                {
                    {"id", Index.Value},
                    {"type", TimeCodeType.Type2},
                }
            );
            RegionManager.RequestNavigate(LocalRegionNames.TimeCodeGenerator2Region,
                "TimeCodeGeneratorView",
                new NavigationParameters
                {
                    {"id", Index.Value},
                    {"type", TimeCodeType.Type1},
                }
            );
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            // Index must be set first, since Initialize reads Index.Value into every parameter
            // set.
            Initialize();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // A different line gets a new TimeCodeView instance rather than this one.
            return
                Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
