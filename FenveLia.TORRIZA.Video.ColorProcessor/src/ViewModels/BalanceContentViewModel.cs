/*
 * Builds the slider and button view models for the white, black and gamma balance settings of a
 * shared color-corrector setting model, so a view can bind to them. Each level's Offset and
 * per-channel R, G and B values are followed through read-only reactive properties. Sliders read
 * those properties and write back through callbacks that set the model, and resets go to the
 * model's own reset methods. Channel sliders also get the level's Offset as a master property,
 * while each level's adjust slider drives that Offset itself.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
	/// <summary>
	/// Every reactive property is added to the base class's Disposable, so disposing this view
	/// model ends the subscriptions to the setting model.
	/// </summary>
	public class BalanceContentViewModel : BindableAndDisposableBase
	{
		/// <summary>
		/// The three inner blocks each cover one level, which lets the local names offset, rLevel,
		/// gLevel and bLevel be reused without clashing.
		/// </summary>
		public BalanceContentViewModel(ColorCorrectorCommonSettingModel model)
		{
			{
				var wModel = model.WhiteLevel;
				// ObserveProperty emits the current value and then each change notification.
				// Wrapping it in a slim read-only property gives the sliders a value they can read
				// at any time.
				var offset = wModel.ObserveProperty(m => m.Offset).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var rLevel = wModel.ObserveProperty(m => m.RLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var gLevel = wModel.ObserveProperty(m => m.GLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var bLevel = wModel.ObserveProperty(m => m.BLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				// The channel slider writes only RLevel. Its displayed value updates when the
				// model raises the change that rLevel observes, not directly from the callback.
				WhiteRed = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = rLevel,
					MasterProperty = offset,
					Coef = 0.1,
					Reset = () => wModel.RLevelReset(),
					Callback = level => { wModel.RLevel = level; }
				});
				WhiteGreen = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = gLevel,
					MasterProperty = offset,
					Coef = 0.1,
					Reset = () => wModel.GLevelReset(),
					Callback = level => { wModel.GLevel = level; }
				});
				WhiteBlue = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = bLevel,
					MasterProperty = offset,
					Coef = 0.1,
					Reset = () => wModel.BLevelReset(),
					Callback = level => { wModel.BLevel = level; }
				});
				// The adjust slider has no master property. Writing Offset here changes the master
				// value seen by all three white channel sliders at once.
				WhiteAdjust = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = offset,
					Coef = 0.1,
					Reset = () => wModel.GroupAdjustReset(),
					Callback = adjust => { wModel.Offset = adjust; }
				});
			}
			{
				// Mirrors the white block, but binds to BlackLevel and its reset methods, so the
				// black sliders never touch white values.
				var bModel = model.BlackLevel;
				var offset = bModel.ObserveProperty(settingModel => settingModel.Offset).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var rLevel = bModel.ObserveProperty(settingModel => settingModel.RLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var gLevel = bModel.ObserveProperty(settingModel => settingModel.GLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var bLevel = bModel.ObserveProperty(settingModel => settingModel.BLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				BlackRed = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = rLevel,
					MasterProperty = offset,
					Coef = 0.1,
					Reset = () => bModel.RLevelReset(),
					Callback = level => { bModel.RLevel = level; }
				});
				BlackGreen = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = gLevel,
					MasterProperty = offset,
					Coef = 0.1,
					Reset = () => bModel.GLevelReset(),
					Callback = level => { bModel.GLevel = level; }
				});
				BlackBlue = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = bLevel,
					MasterProperty = offset,
					Coef = 0.1,
					Reset = () => bModel.BLevelReset(),
					Callback = level => { bModel.BLevel = level; }
				});
				BlackAdjust = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = offset,
					Coef = 0.1,
					Reset = () => bModel.GroupAdjustReset(),
					Callback = adjust => { bModel.Offset = adjust; }
				});
			}
			{
				// Gamma adds a GammaRange slider and a curve selector on top of the same offset
				// and channel pattern.
				var gModel = model.GammaLevel;
				var gammaRange = gModel.ObserveProperty(settingModel => settingModel.GammaRange).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var offset = gModel.ObserveProperty(settingModel => settingModel.Offset).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var rLevel = gModel.ObserveProperty(settingModel => settingModel.RLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var gLevel = gModel.ObserveProperty(settingModel => settingModel.GLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				var bLevel = gModel.ObserveProperty(settingModel => settingModel.BLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
				// GammaRange is set up without a MasterProperty, so it does not follow the gamma
				// Offset the way the channel sliders do.
				GammaRange = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = gammaRange,
					Coef = 0.1,
					Reset = () => gModel.GammaRangeReset(),
					Callback = range => { gModel.GammaRange = range; }
				});
				GammaRed = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = rLevel,
					MasterProperty = offset,
					Coef = 0.1,
					Reset = () => gModel.RLevelReset(),
					Callback = level => { gModel.RLevel = level; }
				});
				GammaGreen = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = gLevel,
					MasterProperty = offset,
					Coef = 0.1,
					Reset = () => gModel.GLevelReset(),
					Callback = level => { gModel.GLevel = level; }
				});
				GammaBlue = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = bLevel,
					MasterProperty = offset,
					Coef = 0.1,
					Reset = () => gModel.BLevelReset(),
					Callback = level => { gModel.BLevel = level; }
				});
				GammaAdjust = new VideoSliderViewModel(new VideoSliderViewModelConfig
				{
					Property = offset,
					Coef = 0.1,
					Reset = () => gModel.GroupAdjustReset(),
					Callback = adjust => { gModel.Offset = adjust; }
				});
				// The curve is passed as the raw observable from ObserveProperty rather than a
				// read-only reactive property, and the button's callback writes the chosen curve
				// straight to the gamma model.
				var p = model.GammaLevel.ObserveProperty(m => m.GammaCurve);
				GammaCurve = new StatefulButtonViewModel<GammaCurve>(p, value => { gModel.GammaCurve = value; });
			}
		}

		/// <summary>
		/// All slider properties are get-only and assigned once in the constructor, so bindings
		/// always see the same instances.
		/// </summary>
		public VideoSliderViewModel WhiteRed { get; }
		public VideoSliderViewModel WhiteGreen { get; }
		public VideoSliderViewModel WhiteBlue { get; }
		public VideoSliderViewModel WhiteAdjust { get; }

		public VideoSliderViewModel BlackRed { get; }
		public VideoSliderViewModel BlackGreen { get; }
		public VideoSliderViewModel BlackBlue { get; }
		public VideoSliderViewModel BlackAdjust { get; }

		public VideoSliderViewModel GammaRange { get; }
		public VideoSliderViewModel GammaRed { get; }
		public VideoSliderViewModel GammaGreen { get; }
		public VideoSliderViewModel GammaBlue { get; }
		public VideoSliderViewModel GammaAdjust { get; }

		/// <summary>
		/// The GammaCurve enum is the button's state type, and its value is kept on the gamma level
		/// model.
		/// </summary>
		public StatefulButtonViewModel<GammaCurve> GammaCurve { get; }
	}
}
