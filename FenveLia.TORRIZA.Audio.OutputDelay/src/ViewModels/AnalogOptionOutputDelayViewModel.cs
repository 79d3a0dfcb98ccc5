/*
 * Shows the delay settings and status for the analog option output on channel B. The
 * converter-delay button reads the AnalogB setting and writes back to it. The remaining outputs
 * are read-only projections of status models: a visibility that depends on the system mode, the
 * total delay text, and a warning. The warning is computed from the system mode together with the
 * FS1 and FS2 additional-delay flags. Every derived property is added to Disposable, so its
 * subscription ends when the view model is disposed.
 */
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Audio.OutputDelay.Helpers;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.OutputDelay;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.TORRIZA.Audio.OutputDelay.ViewModels
{
    public class AnalogOptionOutputDelayViewModel : ViewModelBase
    {
        public StatefulButtonViewModel<AesOutputDelay> ConverterDelay { get; }

        public IReadOnlyReactiveProperty<Visibility> Hidden3dLutMode { get; }

        public IReadOnlyReactiveProperty<string> DelayTime { get; }

        public IReadOnlyReactiveProperty<string> WarningMessage { get; }

        public AnalogOptionOutputDelayViewModel()
        {
            {
                // The button pushes the current AnalogB value first, then follows later changes;
                // clicks write back through the setter lambda.
                var cdModel = this.SettingModel.Common.Audio.OutputDelay.ConverterDelay;
                // 変換遅れ補正
                this.ConverterDelay = new StatefulButtonViewModel<AesOutputDelay>(
                    cdModel.ObserveProperty(m => m.AnalogB, isPushCurrentValueAtFirst: true),
                    value => cdModel.AnalogB = value);
            }

            // The mode is wrapped once and shared by Hidden3dLutMode and WarningMessage, so both
            // react to the same system-mode stream.
            var mode = this.StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SystemMode, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // Only Lut3D collapses the bound element; every other system mode leaves it visible.
            this.Hidden3dLutMode = mode
                .Select(val => val == SystemMode.Lut3D ? Visibility.Collapsed : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // トータル遅れ時間
            var delay = this.StatusModel.Common.AudioStatus.Delay;
            // TotalDelayTime is passed through unchanged as the displayed string.
            this.DelayTime = delay.AnaBAddDelay
                .ObserveProperty(val => val.TotalDelayTime, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // Enable maps to true; any other flag value counts as unavailable.
            var process1Status =
                this.StatusModel.Individuals[ProcessorLines.FS1].ProcessorStatus
                    .ObserveProperty(m => m.AdditionalDelaySts, isPushCurrentValueAtFirst: true)
                    .Select(val => val == AvailableFlag.Enable)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

            // Built the same way as the FS1 flag, so the helper receives two booleans in FS1, FS2
            // order.
            var process2Status =
                this.StatusModel.Individuals[ProcessorLines.FS2].ProcessorStatus
                    .ObserveProperty(m => m.AdditionalDelaySts, isPushCurrentValueAtFirst: true)
                    .Select(val => val == AvailableFlag.Enable)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

            // CombineLatest emits only after all three sources have a value. Each source pushes
            // its current value on subscription, so the message exists from construction and is
            // recomputed whenever the mode or either flag changes.
            this.WarningMessage = mode.CombineLatest(
                process1Status,
                process2Status,
                OutputDelayHelper.GetWarningMessage)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
        }
    }
}
