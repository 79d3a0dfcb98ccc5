/*
 * Picks one of the four gamut entries of the HDMI output metadata setting (Red, Green, Blue or
 * WhitePoint) from the "index" navigation parameter, and exposes it as a content view model. Index
 * starts at Red, so Content exists before any navigation. Each change of Index builds a fresh
 * content view model and disposes the previous one. IsManualSetEnable reports whether manual gamut
 * editing applies.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Hdmi;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Video.Hdmi.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    public class GamutSettingItemViewModel : ViewModelBase, INavigationAware
	{
		IReactiveProperty<GamutId> Index { get; } = new ReactivePropertySlim<GamutId>(GamutId.Red);

		public GamutSettingItemViewModel()
		{
			var model = SettingModel.Common.Video.OutputHdmiMeta;

			var isOut = model
				.ObserveProperty(m => m.Out)
				.Select(val => val == HdmiMetadataOutput.Overwrite)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			var isOverwrite = model
				.ObserveProperty(m => m.Overwrite)
				.Select(val => val == HdmiMetadataOverwrite.Manual)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
			
			var isGamut = model
				.ObserveProperty(m => m.Gamut)
				.Select(val => val == HdmiMetadataGamut.Manual)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// CombineLatest emits once all three sources have values, and each slim property
			// replays its current value. For example, Out=Overwrite, Overwrite=Manual and any
			// Gamut other than Manual yields false.
			IsManualSetEnable = isOut
				.CombineLatest(
					isOverwrite,
					isGamut,
					(o, m, g) => o & m & g)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// DisposePreviousValue releases the old content's model subscriptions when a new index
			// arrives.
			Content = Index
				.Select(i =>
				{
					// Red is the fallback for any GamutId value outside the four cases.
					var g = model.Red;
					switch (i)
					{
						case GamutId.Red:
							g = model.Red;
							break;

						case GamutId.Green:
							g = model.Green;
							break;

						case GamutId.Blue:
							g = model.Blue;
							break;

						case GamutId.WhitePoint:
							g = model.WhitePoint;
							break;

						default:
							break;
					}
					return new GamutSettingItemContentViewModel(g);
				})
				.DisposePreviousValue()
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
		}

		public IReadOnlyReactiveProperty<GamutSettingItemContentViewModel> Content { get; }

		public ReadOnlyReactivePropertySlim<bool> IsManualSetEnable { get; }

		#region INavigationAware

		public void OnNavigatedTo(NavigationContext navigationContext)
		{
			// The parameter must be a boxed GamutId, or the cast throws.
			Index.Value = (GamutId)navigationContext.Parameters["index"];
		}

		public bool IsNavigationTarget(NavigationContext navigationContext)
		{
			// Returning true lets the navigation service reuse this instance when the requested
			// index is the same one already shown.
			return Index.Value == (GamutId)navigationContext.Parameters["index"];
		}

		public void OnNavigatedFrom(NavigationContext navigationContext)
		{
		}

		#endregion INavigationAware
	}
}
