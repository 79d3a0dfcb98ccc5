/*
 * Builds one line's synchronizer row from the setting model and the synchronizer status. The mode
 * button and the horizontal and vertical phase sliders read and write model.Synchronizer. The
 * format and the total delay time come read-only from the status. As with the other items on this
 * screen, each observed property pushes its current value first, and every subscription is added
 * to Disposable.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Synchronizer;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.SystemPhase.UserControls
{
    /// <summary>
    /// One line's synchronizer on the timing screen: its mode and phases, the format it puts out
    /// and its delay.
    /// </summary>
    public class SynchronizerItemControlViewModel : BindableAndDisposableBase
    {
        public SynchronizerItemControlViewModel(IndividualSynchronizerSettingModel model, SynchronizerStatusModel status, string header)
        {
            Header = header;
            // model.Synchronizer is read once here, so all three controls stay bound to this one
            // object.
            var synchronizer = model.Synchronizer;
            Mode = new StatefulButtonViewModel<SynchronizerMode>(
                synchronizer.ObserveProperty(m => m.Mode, true),
                value => synchronizer.Mode = value).AddTo(Disposable);
            // The same scale as the synchronizer pop-up (FenveLia.TORRIZA.Video.Synchronizer).
            HorizontalPhase = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.2d,
                Property = synchronizer.ObserveProperty(m => m.Horizontal, true),
                Reset = synchronizer.HReset,
                Callback = value => synchronizer.Horizontal = value,
            }).AddTo(Disposable);
            VerticalPhase = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.2d,
                Property = synchronizer.ObserveProperty(m => m.Vertical, true),
                Reset = synchronizer.VReset,
                Callback = value => synchronizer.Vertical = value,
            }).AddTo(Disposable);
            Format = new VideoFormatStatusItem(status.Format).AddTo(Disposable);
            // TotalDelayTime is passed on unchanged as the displayed string; unlike the enum
            // statuses, it is not converted.
            DelayTime = status.Delay.ObserveProperty(m => m.TotalDelayTime, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public string Header { get; }
        public StatefulButtonViewModel<SynchronizerMode> Mode { get; }
        public VideoSliderViewModel HorizontalPhase { get; }
        public VideoSliderViewModel VerticalPhase { get; }
        public VideoFormatStatusItem Format { get; }
        public IReadOnlyReactiveProperty<string> DelayTime { get; }
    }
}
