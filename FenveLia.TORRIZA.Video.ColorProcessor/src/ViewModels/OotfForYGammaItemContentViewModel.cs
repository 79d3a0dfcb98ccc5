/*
 * Exposes the OOTF settings of one Y gamma item to the view. Three sliders and a mode button read
 * from the setting model and write back to it. The header text and the two visibilities follow the
 * gamma function passed in at construction. IsEnabled follows the mode, and OotfEnable follows the
 * converter's bypass state, so the panel reacts to both models.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class OotfForYGammaItemContentViewModel : BindableAndDisposableBase
    {
        public OotfForYGammaItemContentViewModel(OotfForYGammaSettingModel model, DynamicRangeConverterSettingModel drc, HdrGammaFunction ootf)
        {
            // Holds the constructor argument; nothing here changes it, so the header and
            // visibilities derived from it keep their first value.
            var primary = new ReactivePropertySlim<HdrGammaFunction>(ootf);
            // Each slider pushes edits back through Callback and restores its value through the
            // model's matching reset method.
            DisplayPeak = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1d,
                Property = model.ObserveProperty(m => m.DisplayPeak),
                Reset = () => model.DisplayPeakReset(),
                Callback = (value) => model.DisplayPeak = value
            });

            DisplayBlack = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1d,
                Property = model.ObserveProperty(m => m.DisplayBlack),
                Reset = () => model.DisplayBlackReset(),
                Callback = (value) => model.DisplayBlack = value
            });

            // Coef is 0.1 here, against 1 for the peak and black sliders.
            SystemGamma = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1,
                Property = model.ObserveProperty(m => m.SystemGamma),
                Reset = () => model.SystemGammaReset(),
                Callback = (value) => model.SystemGamma = value
            });

            // Scaled by 0.1 like the slider's Coef: a stored 12 reads as 1.2.
            SystemGammaInitial = model.ObserveProperty(m => m.SystemGammaInitial)
                .Select(i => i * 0.1)
                .ToReadOnlyReactivePropertySlim();

            Mode = new StatefulButtonViewModel<OotfMode>(model.ObserveProperty(m => m.Mode), (val) => model.Mode = val);

            // Eotf gives the OOTF header and ShowOotf. Oetf gives the inverse header and
            // ShowInvOotf. Any other value gives the inverse header with both parts collapsed.
            OotfHeader = primary.Select(val => val == HdrGammaFunction.Eotf ? "OOTF" : "Inverse OOTF").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            ShowOotf = primary.Select(val => val == HdrGammaFunction.Eotf ? Visibility.Visible : Visibility.Collapsed).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            ShowInvOotf = primary.Select(val => val == HdrGammaFunction.Oetf ? Visibility.Visible : Visibility.Collapsed).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // The true argument pushes the current mode at once, so the controls start enabled
            // unless the mode is Disable.
            IsEnabled = model.ObserveProperty(m=>m.Mode, true).Select(val=>val!=OotfMode.Disable).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // True only while the converter's Bypass is Operate.
            OotfEnable = drc.ObserveProperty(m => m.Bypass).Select(val => val == VideoOperateModes.Operate).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public VideoSliderViewModel DisplayPeak { get; }

        public VideoSliderViewModel DisplayBlack { get; }

        public VideoSliderViewModel SystemGamma { get; }

        public IReadOnlyReactiveProperty<double> SystemGammaInitial { get; }

        public StatefulButtonViewModel<OotfMode> Mode { get; }

        public IReadOnlyReactiveProperty<string> OotfHeader { get; }

        public IReadOnlyReactiveProperty<Visibility> ShowOotf { get; }

        public IReadOnlyReactiveProperty<Visibility> ShowInvOotf { get; }

        public IReadOnlyReactiveProperty<bool> IsEnabled { get; }

        public IReadOnlyReactiveProperty<bool> OotfEnable { get; }
    }
}
