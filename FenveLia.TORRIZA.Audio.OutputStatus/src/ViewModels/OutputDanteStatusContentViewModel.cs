/*
 * Shows four consecutive Dante output entries as one group. GroupIndex is set from the navigation
 * "id" and selects entries id*4 to id*4+3, and each of the four Content slots rebuilds its
 * StatusContentViewModel whenever that index changes.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Enums.Status;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Audio.OutputStatus.ViewModels
{
	public class OutputDanteStatusContentViewModel : ViewModelBase, INavigationAware
	{
		IReactiveProperty<int> GroupIndex { get; } = new ReactivePropertySlim<int>(0);
		public List<IReadOnlyReactiveProperty<StatusContentViewModel>> Content { get; } = new List<IReadOnlyReactiveProperty<StatusContentViewModel>>();
		public OutputDanteStatusContentViewModel()
		{
			var dante = StatusModel.Common.AudioStatus.Output.OptDante;
			// Slot x shows entry val*4+x, so id 2 gives entries 8 to 11. The previous view model
			// is disposed on each change, and the index and status are written to the console.
			var contents = Enumerable.Range(0, 4).Select(x => GroupIndex.Select( val =>
			{
				System.Console.WriteLine($"{val * 4 +x} :");
				System.Console.WriteLine($"{dante.Group[val * 4 + x].Status}");
				return new StatusContentViewModel(dante.Group[val * 4 + x]);
			}).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable));
			Content.AddRange(contents);
		}

		public void OnNavigatedTo(NavigationContext navigationContext)
		{
			GroupIndex.Value = (int)navigationContext.Parameters["id"];
		}

		public bool IsNavigationTarget(NavigationContext navigationContext)
		{
			return GroupIndex.Value == (int)navigationContext.Parameters["id"];
		}

		public void OnNavigatedFrom(NavigationContext navigationContext)
		{

		}
	}
}
