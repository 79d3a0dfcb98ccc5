/*
 * When the page is navigated to, it fills sixteen regions with item views and passes each its slot
 * index, 0 to 15. RegionManager must be assigned before then.
 */
using FenveLia.TORRIZA.Audio.ExRemap.Constants;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Base;

namespace FenveLia.TORRIZA.Audio.ExRemap.ViewModels
{
    public class MonosumViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private void Initialize()
        {
            for (int i = 0; i < 16; i++)
            {
                RegionManager.RequestNavigate(
                    $"MonosumRegion{i:D2}",
                    "MonosumItemView",
                    new NavigationParameters { { "index", i } });
            }
        }


        #region Implementations of IRegionManagerAware
            public IRegionManager RegionManager { get; set; }
        #endregion Implementations of IRegionManagerAware

        #region Implementations of INavigationAware

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Initialize();
        }
        /// <summary>
        /// This is always true, so this instance is reused and Initialize runs again on every
        /// visit.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;
        public void OnNavigatedFrom(NavigationContext navigationContext) { }

        #endregion Implementations of INavigationAware
    }
}
