/*
 * Each time this view model is navigated to, it fills sixteen MADI regions, each with a content
 * view for one group of four entries.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
  public class InputMadiStatusDetailViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
  {
    public IRegionManager RegionManager { get; set; }

    private void Initialize()
    {
      // Regions MadiInputRegion00 to MadiInputRegion15 get ids 0 to 15, which covers entries 0 to
      // 63. RegionManager must already be set.
      for(int i=0; i<16; ++i)
        RegionManager.RequestNavigate($"MadiInputRegion{i:D2}", "InputMadiStatusContentView", new NavigationParameters { { "id", i } });
    }

    public void OnNavigatedTo(NavigationContext navigationContext)
    {
      // For Refresh subscribe
      Initialize();
    }

    public bool IsNavigationTarget(NavigationContext navigationContext)
    {
      return true;
    }

    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
    }
  }
}
