using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Gpi.Constants;
using Prism.Regions;

namespace FenveLia.TORRIZA.Gpi.ViewModels
{
    /// <summary>
    /// Page of a slot B or C GPI card (the "slot" parameter): one GpiInputView and one
    /// GpiOutputView per port, in the regions GpiInputRegion00, GpiOutputRegion00 and so on.
    /// </summary>
    public class Fa96GpiViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private GpiOperationSlot Slot { get; set; }

        public IRegionManager RegionManager { get; set; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Slot = (GpiOperationSlot)navigationContext.Parameters["slot"];
            var model = Slot == GpiOperationSlot.SlotB ? SettingModel.Common.Gpi.SlotB : SettingModel.Common.Gpi.SlotC;
            for (var i = 0; i < model.Inputs.Count; i++)
            {
                var parameters = new NavigationParameters { { "index", i }, { "slot", Slot } };
                RegionManager.RequestNavigate($"GpiInputRegion{i:D2}", "GpiInputView", parameters);
                RegionManager.RequestNavigate($"GpiOutputRegion{i:D2}", "GpiOutputView", parameters);
            }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
            => Slot == (GpiOperationSlot)navigationContext.Parameters["slot"];

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
