using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;

namespace FenveLia.TORRIZA.Gpi.ViewModels
{
    /// <summary>
    /// Page of the slot E DB9 card: one GpiInOutView per port, in the regions GpiInOutRegion00,
    /// GpiInOutRegion01 and so on.
    /// </summary>
    public class Fa96Db9ViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        public IRegionManager RegionManager { get; set; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            for (int count = SettingModel.Common.Gpi.SlotE.Inputs.Count, i = 0; i < count; i++)
                RegionManager.RequestNavigate($"GpiInOutRegion{i:D2}", "GpiInOutView",
                                              new NavigationParameters { { "index", i } });
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
