/*
 * Adapts one channel's synchronizer and video-system settings to UI controls: each button or
 * slider view model reads the current value through ObserveProperty and writes user changes back
 * through a setter lambda. The delay readout is read-only and follows the status model's
 * TotalDelayTime.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Synchronizer;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Synchronizer.ViewModels
{
    public class SynchronizerContentViewModel : BindableAndDisposableBase
    {
        public StatefulButtonViewModel<SynchronizerMode> Mode { get; }
        public VideoSliderViewModel HorizontalPhase { get; }
        public VideoSliderViewModel VerticalPhase { get; }
        public StatefulButtonViewModel<bool> Freeze { get; }
        public StatefulButtonViewModel<FreezeMode> FreezeMode { get; }
        public IReadOnlyReactiveProperty<string> DelayTime { get; }

        public SynchronizerContentViewModel(IndividualSynchronizerSettingModel model, DelayTimeSpanModel delay)
        {
            {
                var synchronizer = model.Synchronizer;
                // Passing true to ObserveProperty pushes the current value at once, so the button
                // shows the model state before any change.
                this.Mode = new StatefulButtonViewModel<SynchronizerMode>(
                    synchronizer.ObserveProperty(m => m.Mode, true),
                    value => synchronizer.Mode = value);
                // Horizontal and vertical phase share the same setup, each with its own reset
                // member from the synchronizer model and writing straight back to Horizontal or
                // Vertical.
                this.HorizontalPhase = new VideoSliderViewModel(new VideoSliderViewModelConfig
                {
                    Coef = 0.2d,
                    Property = synchronizer.ObserveProperty(m => m.Horizontal, true),
                    Reset = synchronizer.HReset,
                    Callback = value => synchronizer.Horizontal = value,
                });
                this.VerticalPhase = new VideoSliderViewModel(new VideoSliderViewModelConfig
                {
                    Coef = 0.2d,
                    Property = synchronizer.ObserveProperty(m => m.Vertical, true),
                    Reset = synchronizer.VReset,
                    Callback = value => synchronizer.Vertical = value,
                });

                // Freeze and FreezeMode live on the video-system settings, not on the synchronizer
                // settings.
                var system = model.VideoSystem;
                this.Freeze = new StatefulButtonViewModel<bool>(
                    system.ObserveProperty(m => m.Freeze, true),
                    value => system.Freeze = value);
                this.FreezeMode = new StatefulButtonViewModel<FreezeMode>(
                    system.ObserveProperty(m => m.FreezeMode, true),
                    value => system.FreezeMode = value);
            }
            // Disposed with this view model, which the hosting view model disposes when it
            // switches channels.
            this.DelayTime = delay.ObserveProperty(m => m.TotalDelayTime, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }
    }
}
