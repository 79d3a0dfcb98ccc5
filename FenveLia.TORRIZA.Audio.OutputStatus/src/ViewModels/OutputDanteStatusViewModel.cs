/*
 * Exposes a PopupWindowController, described by the module OutputStatusModule, the view
 * OutputDanteStatusDetailView and a title, for the Dante output detail popup.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Regions;

namespace FenveLia.TORRIZA.Audio.OutputStatus.ViewModels
{
	public class OutputDanteStatusViewModel : ViewModelBase
	{
		public PopupWindowController DetailStatus { get; } = new PopupWindowController(new NotificationContent()
		{
			ModuleName = "OutputStatusModule",
			Title = "Dante Output Status Detail",
			ViewName = "OutputDanteStatusDetailView",
		});

		public OutputDanteStatusViewModel()
		{
		}
	}
}
