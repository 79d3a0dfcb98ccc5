/*
 * Combines four models into one line's frame delay row. Only the frame delay setting is editable,
 * through the slider and the mode button, which write straight back to it. The converter delay,
 * the unit's delay mode and the processor's frame delay status are turned into read-only strings.
 * Each observed property pushes its current value first, and every subscription goes into
 * Disposable.
 */
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Unit;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.FrameDelay;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.SystemPhase.UserControls
{
    /// <summary>
    /// One line's frame delay on the timing screen: the delay and its matching-amount mode, with
    /// the converter delay, the unit's delay mode and whether the processor can delay frames.
    /// </summary>
    public class FrameDelayItemControlViewModel : BindableAndDisposableBase
    {
        public FrameDelayItemControlViewModel(FrameDelaySettingModel model, IndividualConverterSettingModel converter,
            UnitSettingModel unit, ProcessorStatusModel status, string header)
        {
            Header = header;
            // The same scale as the converter delay (the device counts in steps of 5).
            Delay = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1d,
                Property = model.ObserveProperty(m => m.Delay, true),
                Reset = model.DelayReset,
                Callback = value => model.Delay = value,
            }).AddTo(Disposable);
            DelayMode = new StatefulButtonViewModel<MatchingAmountDelay>(
                model.ObserveProperty(m => m.DelayMode, true),
                value => model.DelayMode = value).AddTo(Disposable);
            // Shows the converter's raw delay times 0.1: a stored 25 reads "2.5". The
            // interpolation uses the current culture, so the decimal separator can differ.
            ConverterDelay = converter.ObserveProperty(m => m.Delay, true)
                .Select(value => $"{value * 0.1d}")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // Read-only: this row shows the unit's delay mode but never writes it.
            UnitDelayMode = unit.ObserveProperty(m => m.DelayMode, true)
                .Select(value => value.GetEnumAlias())
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // The same text as ResultItemControlViewModel.FrameDelay, taken from the same
            // FrameDelaySts property.
            FrameDelayAvailable = status.ObserveProperty(m => m.FrameDelaySts, true)
                .Select(value => value.GetEnumAlias())
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public string Header { get; }
        public VideoSliderViewModel Delay { get; }
        public StatefulButtonViewModel<MatchingAmountDelay> DelayMode { get; }
        public IReadOnlyReactiveProperty<string> ConverterDelay { get; }
        public IReadOnlyReactiveProperty<string> UnitDelayMode { get; }
        public IReadOnlyReactiveProperty<string> FrameDelayAvailable { get; }
    }
}
