/*
 * Wraps one enhancer settings model as an on/off button plus high, middle and low band sliders.
 * The enabled flag is observed once and shared by the button and IsEnabled. Each slider reads its
 * band value from the model, writes changes back through a callback and resets through the model's
 * own reset for that band.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.UserControl.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class EnhancerViewModel : BindableAndDisposableBase
    {
        public EnhancerViewModel(EnhancerSettingModel settings)
        {
            // A single read-only property serves both the button and IsEnabled, so the model is
            // subscribed only once. It is added to Disposable so it stops with this view model.
            var enabled = settings.ObserveProperty(m => m.Enabled).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            IsEnabled = enabled;
            // Pressing the button writes the new bool into settings.Enabled. The observed property
            // then feeds the value back to the button.
            Enabled = new StatefulButtonViewModel<bool>(
                enabled,
                val=>settings.Enabled=val
            );
            // All three band sliders use coefficient 1 and have no IsEnable flag, so they stay
            // adjustable whatever the enabled state.
            High=new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef=1,
                Property=settings.ObserveProperty(m=>m.High),
                Callback=(value)=>settings.High=value,
                Reset=settings.HighReset
            });
            Middle=new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef=1,
                Property=settings.ObserveProperty(m=>m.Middle),
                Callback=(value)=>settings.Middle=value,
                Reset=settings.MiddleReset
            });
            Low=new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef=1,
                Property=settings.ObserveProperty(m=>m.Low),
                Callback=(value)=>settings.Low=value,
                Reset=settings.LowReset
            });
        }

        /// <summary>
        /// <para>エンハンサ設定</para>
        /// </summary>
        public StatefulButtonViewModel<bool> Enabled { get; }
        /// <summary>
        /// Exposes the same enabled stream that drives the Enabled button, for bindings that need a
        /// plain bool instead of the button view model.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnabled { get; }

        /// <summary>
        /// <para>高域エンハンス設定</para>
        /// </summary>
        public VideoSliderViewModel High { get; }

        /// <summary>
        /// <para>中域エンハンス設定</para>
        /// </summary>
        public VideoSliderViewModel Middle { get; }

        /// <summary>
        /// <para>低域エンハンス設定</para>
        /// </summary>
        public VideoSliderViewModel Low { get; }
    }
}
