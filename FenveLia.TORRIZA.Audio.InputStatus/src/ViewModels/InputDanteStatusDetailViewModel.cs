/*
 * Each time this view model is navigated to, it fills eight Dante regions, each with a content
 * view for one group of four entries.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
  // ReSharper disable once InconsistentNaming
  public class InputDanteStatusDetailViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
  {
    public IRegionManager RegionManager { get; set; }

    private void Initialize()
    {
      // The D2 format pads the index to two digits, so i = 3 targets "DanteInputRegion03" with id
      // 3. RegionManager must already be set.
      for(int i=0; i<8; ++i)
        RegionManager.RequestNavigate($"DanteInputRegion{i:D2}", "InputDanteStatusContentView", new NavigationParameters { { "id", i } });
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
