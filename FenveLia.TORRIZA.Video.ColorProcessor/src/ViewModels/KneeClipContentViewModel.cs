/*
 * Exposes a knee and clip settings model to the view as toggle buttons and sliders, each observing
 * one model property and writing changes straight back to it. Enable flags are derived from the
 * model. White clip enable gates knee slope, white clip and knee point, and black clip enable
 * gates black clip. The clip mode decides whether the saturation controls or the Sony knee
 * controls are active. Derived properties are added to Disposable so they are released with this
 * object.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using FenveLia.TORRIZA.Core.UserControl.Video;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class KneeClipContentViewModel : BindableAndDisposableBase
    {
        //ON/OFF
        public StatefulButtonViewModel<bool> WhiteEnable { get; }

        public StatefulButtonViewModel<bool> BlackEnable { get; }

        public VideoSliderViewModel KneeSlope { get; }

        public VideoSliderViewModel WhiteClip { get; }

        public VideoSliderViewModel KneePoint { get; }

        public VideoSliderViewModel BlackClip { get; }

        public StatefulButtonViewModel<bool> SaturationEnable { get; }

        public VideoSliderViewModel SaturationLevel { get; }

        public StatefulButtonViewModel<ClipMode> ClipMode { get; }

        public IReadOnlyReactiveProperty<bool> IsSaturationEnabled { get; }

        public StatefulButtonViewModel<SonyKnee> SonyKnee { get; }

        public IReadOnlyReactiveProperty<bool> IsSonyKneeEnabled { get; }

        public KneeClipContentViewModel(KneeClipSettingModel model)
        {
            // Each button takes the model property stream for its displayed state and a setter for
            // user changes, so the model stays the single source of the value.
            WhiteEnable = new StatefulButtonViewModel<bool>(
                model.ObserveProperty(m => m.WhiteClipEnable),
                value => model.WhiteClipEnable = value
            );
            BlackEnable = new StatefulButtonViewModel<bool>(
                model.ObserveProperty(m => m.BlackClipEnable),
                value => model.BlackClipEnable = value
            );
            // The slope slider uses Coef 0.01, the clip and point sliders use 0.1, and saturation
            // uses 1. Its enable state follows WhiteClipEnable, as WhiteClip and KneePoint do.
            KneeSlope = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.01,
                Property = model.ObserveProperty(m => m.KneeSlope),
                Reset = model.KneeSlopeReset,
                IsEnable = model.ObserveProperty(m => m.WhiteClipEnable)
                                .ToReactiveProperty()
                                .AddTo(Disposable),
                Callback = value => model.KneeSlope = value
            });

            WhiteClip = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1,
                Property = model.ObserveProperty(m => m.WhiteClip),
                Reset = model.WhiteClipReset,
                Callback = value => model.WhiteClip = value,
                IsEnable = model.ObserveProperty(settingModel => settingModel.WhiteClipEnable)
                                .ToReactiveProperty()
                                .AddTo(Disposable),
            });
            KneePoint = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1,
                Property = model.ObserveProperty(settingModel => settingModel.KneePoint),
                Reset = model.KneePointReset,
                Callback = value => model.KneePoint = value,
                IsEnable = model.ObserveProperty(settingModel => settingModel.WhiteClipEnable)
                                .ToReactiveProperty()
                                .AddTo(Disposable),
            });
            // Black clip is gated by its own switch, independent of the white side.
            BlackClip = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1,
                Property = model.ObserveProperty(m => m.BlackClip),
                Reset = model.BlackClipReset,
                Callback = value => model.BlackClip = value,
                IsEnable = model.ObserveProperty(m => m.BlackClipEnable)
                                .ToReactiveProperty()
                                .AddTo(Disposable)
            });

            //Saturation
            SaturationEnable = new StatefulButtonViewModel<bool>(
                model.ObserveProperty(m => m.SaturationEnable),
                m => model.SaturationEnable = m
            );
            // The flags below compare this mode with Linear and SonyKnee to decide which extra
            // controls are live.
            ClipMode = new StatefulButtonViewModel<ClipMode>(
                model.ObserveProperty(m => m.ClipMode),
                value => model.ClipMode = value
            );
            // A single read-only copy of WhiteClipEnable feeds the three combined flags below, so
            // each does not subscribe to the model separately.
            var whiteClipEnable = model.ObserveProperty(m => m.WhiteClipEnable)
                                       .ToReadOnlyReactivePropertySlim()
                                       .AddTo(Disposable);
            // This is true only when the mode is Linear and white clip is on. CombineLatest emits
            // nothing until both inputs have a value and then recomputes on each change. For
            // example, with white clip on, switching from Linear to SonyKnee turns it false.
            IsSaturationEnabled = model.ObserveProperty(m => m.ClipMode)
                                       .Select(val => val == FenveLia.TORRIZA.Enums.Video.ClipMode.Linear)
                                       .CombineLatest(whiteClipEnable, (clipMode, ena) => clipMode & ena)
                                       .ToReadOnlyReactivePropertySlim()
                                       .AddTo(Disposable);

            // The saturation switch is added to the condition, so the level slider is live only
            // when the mode is Linear, saturation is on and white clip is on. Linear with white
            // clip on but saturation off gives false.
            var isEnable = model.ObserveProperty(m => m.ClipMode)
                                .CombineLatest(
                                     SaturationEnable.Property,
                                     whiteClipEnable,
                                     (mode, ena, whiteEnable) =>
                                         mode == FenveLia.TORRIZA.Enums.Video.ClipMode.Linear & ena & whiteEnable)
                                .ToReadOnlyReactivePropertySlim()
                                .AddTo(Disposable);
            // Unlike the other sliders, its enable stream is the combined isEnable flag rather
            // than a single model switch.
            SaturationLevel = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1,
                Property = model.ObserveProperty(m => m.SaturationLevel),
                Reset = model.SaturationLevelReset,
                IsEnable = isEnable,
                Callback = value => model.SaturationLevel = value
            });

            //Sony Knee
            SonyKnee = new StatefulButtonViewModel<SonyKnee>(
                model.ObserveProperty(m => m.SonyKnee),
                value => model.SonyKnee = value
            );

            // This is true only for SonyKnee mode with white clip on. Because the mode cannot
            // equal both Linear and SonyKnee, this flag and IsSaturationEnabled are never true
            // together.
            IsSonyKneeEnabled = model.ObserveProperty(m => m.ClipMode)
                                    .CombineLatest(whiteClipEnable,
                                        (mode, ena) => mode == FenveLia.TORRIZA.Enums.Video.ClipMode.SonyKnee & ena)
                                    .ToReadOnlyReactivePropertySlim()
                                    .AddTo(Disposable);
        }
    }
}
