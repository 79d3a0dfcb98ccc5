/*
 * When shown, fills the sixteen regions MadiOutputRegion00 to MadiOutputRegion15 with
 * OutputMadiStatusContentView, passing each its number as "id", so the sixteen groups of four
 * cover MADI entries 0 to 63.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;

namespace FenveLia.TORRIZA.Audio.OutputStatus.ViewModels
{
	public class OutputMadiStatusDetailViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
	{
		public OutputMadiStatusDetailViewModel()
		{

		}

		public IRegionManager RegionManager { get; set; }

		private void Initialize()
		{
			for (int i = 0; i < 16; i++)
			{
				// RegionManager must already be set here; D2 pads the number to two digits, giving
				// names like MadiOutputRegion07.
				RegionManager.RequestNavigate($"MadiOutputRegion{i:D2}", "OutputMadiStatusContentView", new NavigationParameters
				{
					{ "id", i },
				});
			}
		}


		public void OnNavigatedTo(NavigationContext navigationContext)
		{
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
