/*
 * Shows four consecutive MADI output entries as one group, chosen by the navigation "id". Each
 * Content slot rebuilds its StatusContentViewModel when the id changes and disposes the previous
 * one.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Audio.OutputStatus.ViewModels
{
	public class OutputMadiStatusContentViewModel : ViewModelBase, INavigationAware
	{
		IReactiveProperty<int> GroupIndex { get; } = new ReactivePropertySlim<int>(0);
		public List<IReadOnlyReactiveProperty<StatusContentViewModel>> Content { get; } = new List<IReadOnlyReactiveProperty<StatusContentViewModel>>();
		public OutputMadiStatusContentViewModel()
		{
			var madi = StatusModel.Common.AudioStatus.Output.OptMadi;
			// Slot x shows entry val*4+x, so id 15 gives entries 60 to 63; before any navigation
			// the index is 0, giving entries 0 to 3.
			var contents = Enumerable.Range(0, 4).Select(x => GroupIndex.Select(val => new StatusContentViewModel(madi.Group[val * 4 + x])).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable));
			Content.AddRange(contents);
		}

		public void OnNavigatedTo(NavigationContext navigationContext)
		{
			GroupIndex.Value = (int)navigationContext.Parameters["id"];
		}

		public bool IsNavigationTarget(NavigationContext navigationContext)
		{
			// An equal id lets Prism reuse this instance instead of building another.
			return GroupIndex.Value == (int)navigationContext.Parameters["id"];
		}

		public void OnNavigatedFrom(NavigationContext navigationContext)
		{

		}
	}
}
