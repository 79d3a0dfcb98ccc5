/*
 * When shown, fills the eight regions DanteOutputRegion00 to DanteOutputRegion07 with
 * OutputDanteStatusContentView, passing each its number as "id", so the eight groups of four cover
 * Dante entries 0 to 31.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;

namespace FenveLia.TORRIZA.Audio.OutputStatus.ViewModels
{
	public class OutputDanteStatusDetailViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
	{
		public OutputDanteStatusDetailViewModel()
		{

		}

		public IRegionManager RegionManager { get; set; }

		private void Initialize()
		{
			for (int i = 0; i < 8; i++)
			{
				// RegionManager must already be set here; D2 pads the number to two digits, giving
				// names like DanteOutputRegion03.
				RegionManager.RequestNavigate($"DanteOutputRegion{i:D2}", "OutputDanteStatusContentView", new NavigationParameters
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
