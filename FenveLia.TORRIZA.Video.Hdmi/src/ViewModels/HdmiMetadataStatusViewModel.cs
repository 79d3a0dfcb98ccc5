/*
 * Hosts the four metadata status panels for one side, input or output, and fills their regions
 * through navigation. When it is navigated to, it stores the "index" parameter. It then asks each
 * local region (operating status, EOTF, gamut and luminance) to navigate, passing the same index
 * so every child view shows the same side. RegionManager is assigned through IRegionManagerAware
 * and must be set before OnNavigatedTo runs. IsNavigationTarget reuses an instance only for its
 * own index, so each side keeps a separate instance.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Video.Hdmi.Constants;
using Prism.Regions;
using Reactive.Bindings;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    public class HdmiMetadataStatusViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        #region Properties
        /// <summary>
        /// リージョン内のパラメータIndex
        /// </summary>
        private IReactiveProperty<SelectId> Index { get; } = new ReactivePropertySlim<SelectId>(SelectId.Input);


        /// <summary>
        /// IRegionManager
        /// </summary>
        public IRegionManager RegionManager { get; set; }
        #endregion

        #region Constructor
        public HdmiMetadataStatusViewModel()
        {

        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Reads Index.Value, so it must run after Index has been set from the navigation
        /// parameters.
        /// </summary>
        private void Initialize()
        {
            // 入出力状態領域
            RegionManager.RequestNavigate(LocalRegionNames.MetadataOperatingStatusRegion, "OperatingStatusView", new NavigationParameters { { "index", Index.Value } });

            // EOTF領域
            RegionManager.RequestNavigate(LocalRegionNames.MetadataEotfStatusRegion, "EotfStatusView", new NavigationParameters { { "index", Index.Value } });

            // GAMUT領域
            RegionManager.RequestNavigate(LocalRegionNames.MetadataGamutStatusRegion, "GamutStatusView", new NavigationParameters { { "index", Index.Value } });

            // Luminance領域
            RegionManager.RequestNavigate(LocalRegionNames.MetadataLuminanceStatusRegion, "LuminanceStatusView", new NavigationParameters { { "index", Index.Value } });
        }
        #endregion

        #region Override Methods
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Assigning Index before Initialize makes the child regions receive the new index
            // rather than the default Input.
            Index.Value = (SelectId)navigationContext.Parameters["index"];
            Initialize();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // A different index returns false, so the region creates a new instance for that side.
            // The cast throws if "index" is absent or is not a SelectId.
            var ret = Index.Value == (SelectId)navigationContext.Parameters["index"];
            return ret;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
        #endregion
    }
}
