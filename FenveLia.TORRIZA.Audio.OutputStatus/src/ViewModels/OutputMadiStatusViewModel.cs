/*
 * Exposes the MADI output status as a display string, along with a PopupWindowController for the
 * MADI detail view.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.ViewBase.Models;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Audio.OutputStatus.ViewModels
{
	public class OutputMadiStatusViewModel : ViewModelBase
	{
		public PopupWindowController PhaseStatus { get; } = new PopupWindowController(new NotificationContent()
		{
			ModuleName = "OutputStatusModule",
			Title = "MADI Output Status Detail",
			ViewName = "OutputMadiStatusDetailView",
		}
			);
		public IReadOnlyReactiveProperty<string> Status { get; }

		public OutputMadiStatusViewModel()
		{
			var madi = StatusModel.Common.AudioStatus.Output.OptMadi;
			// Pushes the current status and each later change through GetEnumAlias, and uses an
			// empty string when the alias is null.
			Status = madi.ObserveProperty(m => m.Status).Select(val => val.GetEnumAlias() ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}
	}

}
