/*
 * Shows the read-only gamut status for one entry (Red, Green, Blue or WhitePoint) of either the
 * input or the output HDMI metadata. The "index" and "terminal" navigation parameters choose the
 * entry and the side. Changing either one rebuilds Content from the matching status model and
 * disposes the previous content. The content view model also receives whether the input side is
 * shown.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Video.Hdmi.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    public class GamutStatusItemViewModel : ViewModelBase, INavigationAware
	{
		IReactiveProperty<GamutId> Index { get; } = new ReactivePropertySlim<GamutId>(GamutId.Red);

		IReactiveProperty<SelectId> Terminal { get; } = new ReactivePropertySlim<SelectId>(SelectId.Input);

		public GamutStatusItemViewModel()
		{
			var inModel = StatusModel.Common.VideoTerminalsStatus.InHdmiMeta;
			var outModel = StatusModel.Common.VideoTerminalsStatus.OutHdmiMeta;

			// Terminal implements property-change notification, so observing its Value yields each
			// new selection, starting with Input.
			var isInput = Terminal
				.ObserveProperty(m => m.Value)
				.Select(val => val == SelectId.Input)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// OnNavigatedTo sets Index before Terminal. A navigation that changes both therefore
			// first builds content for the new index with the old terminal. DisposePreviousValue
			// then disposes that content when the second update arrives.
			Content = Index
				.CombineLatest(
					isInput,
					(id, input) =>
					{
						if (input)
						{
							// Red is the fallback for any GamutId value outside the four cases, on
							// the input side.
							var g = inModel.Red;
							switch (id)
							{
								case GamutId.Red:
									g = inModel.Red;
									break;

								case GamutId.Green:
									g = inModel.Green;
									break;

								case GamutId.Blue:
									g = inModel.Blue;
									break;

								case GamutId.WhitePoint:
									g = inModel.WhitePoint;
									break;

								default:
									break;
							}
							return new GamutStatusItemContentViewModel(g, input);
						}
						else
						{
							// The output side uses the same Red fallback.
							var g = outModel.Red;
							switch (id)
							{
								case GamutId.Red:
									g = outModel.Red;
									break;

								case GamutId.Green:
									g = outModel.Green;
									break;

								case GamutId.Blue:
									g = outModel.Blue;
									break;

								case GamutId.WhitePoint:
									g = outModel.WhitePoint;
									break;

								default:
									break;
							}
							return new GamutStatusItemContentViewModel(g, input);
						}
						
					})
				.DisposePreviousValue()
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
		}

		public IReadOnlyReactiveProperty<GamutStatusItemContentViewModel> Content { get; }

		#region INavigationAware

		public void OnNavigatedTo(NavigationContext navigationContext)
		{
			Index.Value = (GamutId)navigationContext.Parameters["index"];
			// Both parameters must be present with the expected enum types, or the casts throw.
			Terminal.Value = (SelectId)navigationContext.Parameters["terminal"];
		}

		public bool IsNavigationTarget(NavigationContext navigationContext)
		{
			// Both the entry and the terminal must match for the existing instance to be reused.
			// Otherwise a new view model is created for that combination.
			return Index.Value == (GamutId)navigationContext.Parameters["index"]
				&& Terminal.Value == (SelectId)navigationContext.Parameters["terminal"];
		}

		public void OnNavigatedFrom(NavigationContext navigationContext)
		{
		}

		#endregion INavigationAware
	}
}
