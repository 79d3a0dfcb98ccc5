/*
 * Wraps one gamut item model for display and editing. Header shows the model's Factor as text, or
 * an empty string when Factor is None. X and Y stay two-way synchronized with the model's integer
 * coordinates, scaled to doubles by 0.00002. The two commands invoke the model's reset methods.
 * Every subscription goes into Disposable, so disposing the view model detaches it from the model.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Hdmi;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    public class GamutSettingItemContentViewModel : BindableAndDisposableBase
	{
		public GamutSettingItemContentViewModel(HdmiMetadataGamutSettingItemModel model)
		{
			SetXUnityCommand = new ReactiveCommand();
			SetYUnityCommand = new ReactiveCommand();

			Header = model.ObserveProperty(m => m.Factor)
				.Select(val => val == Core.Constants.HdmiMetadataGamutCategory.None ? "" : $"{val}")
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// DistinctUntilChanged pushes a value to the other side only when it differs from the
			// last one, which keeps the two directions from echoing each other.
			X = model
				.ToReactivePropertyAsSynchronized(m => m.X, Convert, ConvertBack, mode: ReactivePropertyMode.DistinctUntilChanged)
				.AddTo(Disposable);

			Y = model
				.ToReactivePropertyAsSynchronized(m => m.Y, Convert, ConvertBack, mode: ReactivePropertyMode.DistinctUntilChanged)
				.AddTo(Disposable);

			// Executing each command calls the matching reset on the model. The reset value then
			// flows back into X or Y through the synchronized property.
			SetXUnityCommand.Subscribe(model.XReset);
			SetYUnityCommand.Subscribe(model.YReset);
		}

		public IReadOnlyReactiveProperty<string> Header { get; }

		public IReactiveProperty<double> X { get; }

		public IReactiveProperty<double> Y { get; }

		public ReactiveCommand SetXUnityCommand { get; }

		public ReactiveCommand SetYUnityCommand { get; }

		/// <summary>
		/// Scales the model's integer by 1/50000, so 15000 becomes 0.3 and 50000 becomes 1.0.
		/// </summary>
		static double Convert(int value)
		{
			return value * 0.00002;
		}

		/// <summary>
		/// Math.Round uses midpoint-to-even rounding, so 0.3127 becomes 15635 and edits that are
		/// finer than the 0.00002 step get snapped.
		/// </summary>
		static int ConvertBack(double value)
		{
			return (int)Math.Round(value * 50000d);
		}
	}
}
