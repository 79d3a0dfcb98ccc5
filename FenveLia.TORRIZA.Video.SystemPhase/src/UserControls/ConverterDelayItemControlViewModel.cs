/*
 * Builds the controls for one converter's delay from its setting model. Each slider or button
 * reads a model property through ObserveProperty and writes back through a callback, so the model
 * stays the one place the values are held. The horizontal and vertical sliders share one derived
 * flag as their IsEnable, true while the delay mode is Fade. Everything created goes into
 * Disposable, so disposing this view model ends its subscriptions to the model.
 */
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.SystemPhase.UserControls
{
    /// <summary>
    /// One converter's delay on the timing screen: its frame delay, delay mode and the horizontal
    /// and vertical delays, which are set in Fade mode only.
    /// </summary>
    public class ConverterDelayItemControlViewModel : BindableAndDisposableBase
    {
        public ConverterDelayItemControlViewModel(IndividualConverterSettingModel model, string header)
        {
            Header = header;
            // The same scale as the converter pop-up (FenveLia.TORRIZA.Video.Converter).
            Delay = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1d,
                Property = model.ObserveProperty(m => m.Delay, true),
                Reset = model.DelayReset,
                Callback = value => model.Delay = value,
            }).AddTo(Disposable);
            var delay = model.ConverterDelay;
            // The button and the two sliders below all read and write the delay object fetched
            // once above, not model.ConverterDelay anew.
            ConverterDelay = new StatefulButtonViewModel<ConverterDelay>(
                delay.ObserveProperty(m => m.ConverterDelay, true),
                value => delay.ConverterDelay = value).AddTo(Disposable);
            // The true argument pushes the current mode at subscription, so the sliders start
            // enabled or disabled to match before any change arrives.
            var fade = delay.ObserveProperty(m => m.ConverterDelay, true)
                .Select(value => value == Enums.Video.ConverterDelay.Fade)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            HorizontalDelay = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1,
                IsEnable = fade,
                Property = delay.ObserveProperty(m => m.Horizontal, true),
                Reset = delay.HReset,
                Callback = value => delay.Horizontal = value,
            }).AddTo(Disposable);
            VerticalDelay = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1,
                IsEnable = fade,
                Property = delay.ObserveProperty(m => m.Vertical, true),
                Reset = delay.VReset,
                Callback = value => delay.Vertical = value,
            }).AddTo(Disposable);
        }

        public string Header { get; }
        public VideoSliderViewModel Delay { get; }
        public StatefulButtonViewModel<ConverterDelay> ConverterDelay { get; }
        public VideoSliderViewModel HorizontalDelay { get; }
        public VideoSliderViewModel VerticalDelay { get; }
    }
}
