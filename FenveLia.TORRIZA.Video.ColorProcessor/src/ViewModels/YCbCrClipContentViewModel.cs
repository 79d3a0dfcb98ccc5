/*
 * Exposes a YCbCr clip setting model as an enable button and three sliders for white, black and
 * chroma clip. A single read-only enable property, built from the model's Enable, feeds both the
 * button state and each slider's IsEnable, so turning clipping off disables all three sliders at
 * once. Each slider observes its model value and writes back through a callback, with its reset
 * taken from the model.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using FenveLia.TORRIZA.Core.UserControl.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class YCbCrClipContentViewModel : BindableAndDisposableBase
    {
        public YCbCrClipContentViewModel(YCbCrClipSettingModel model)
        {
            // Built once and shared rather than observed per control; adding it to Disposable ends
            // its model subscription with this view model.
            var enableProperty = model.ObserveProperty(settingModel => settingModel.Enable)
                .ToReadOnlyReactivePropertySlim(false)
                .AddTo(Disposable);
            Enable = new StatefulButtonViewModel<bool>(enableProperty, (enable) => { model.Enable = enable; });

            // All three sliders share Coef 0.1 and the same enable gate; only the observed
            // property, the reset and the callback target differ.
            White = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1,
                Property = model.ObserveProperty(settingModel => settingModel.WhiteClip),
                Reset = model.WhiteClipReset,
                IsEnable = enableProperty,
                Callback = (clip) => { model.WhiteClip = clip; },
            });

            Black = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1,
                Property = model.ObserveProperty(settingModel => settingModel.BlackClip),
                Reset = model.BlackClipReset,
                IsEnable = enableProperty,
                Callback = (clip) => { model.BlackClip = clip; },
            });

            Chroma = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1,
                Property = model.ObserveProperty(settingModel => settingModel.ChromaClip),
                Reset = model.ChromaClipReset,
                IsEnable = enableProperty,
                Callback = (clip) => { model.ChromaClip = clip; },
            });
        }

        public StatefulButtonViewModel<bool> Enable { get; }
        public VideoSliderViewModel White { get; }
        public VideoSliderViewModel Black { get; }
        public VideoSliderViewModel Chroma { get; }
    }
}
