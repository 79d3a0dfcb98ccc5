/*
 * Builds the bindable state for one processor line's gain panel from that line's
 * dynamic-range-converter settings and status. Each setting is observed as a read-only reactive
 * property. Those properties are then mapped or combined into what the panel shows: two sliders
 * that write back to the model, enum aliases for the input and output status, and derived gains
 * wrapped in GainToPercent. While the shared simul mode is on, a non-FS1 line borrows FS1's DRC
 * gain. Every subscription is added to this.Disposable, so they all live as long as the view
 * model.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class AdvancedGainViewModel : ViewModelBase
    {
        public GainToPercent Drc { get; }
        public GainToPercent Input { get; }
        public GainToPercent Output { get; }
        public GainToPercent Total { get; }

        public VideoSliderViewModel DrcGain { get; }
        public VideoSliderViewModel SdrGain { get; }
        public IReadOnlyReactiveProperty<string> InputStatus { get; }
        public IReadOnlyReactiveProperty<string> OutputStatus { get; }
        public IReadOnlyReactiveProperty<string> Header { get; }
        public IReadOnlyReactiveProperty<bool> SimulModeDisabled { get; }

        public AdvancedGainViewModel(ProcessorLines line)
        {
            // True only for a non-FS1 line whose common simul Mode is on; for FS1 it stays false
            // whatever the mode.
            var simulDisabled = this.SettingModel.Common.Video.Simul
                .ObserveProperty(m => m.Mode)
                .Select(val => line != ProcessorLines.FS1 && val)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            var model = this.SettingModel.Individuals[line].Video.ColorProcessor.DynamicRangeConverter;
            var drcGain = model
                .ObserveProperty(m => m.DrcGain)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            var sdrGain = model
                .ObserveProperty(m => m.SdrGain)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            var inputStatus = model
                .ObserveProperty(m => m.InputStatus)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            var outputStatus = model
                .ObserveProperty(m => m.OutputStatus)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            // Inverted, so this is true for FS1, or whenever simul mode is off.
            this.SimulModeDisabled = simulDisabled
                .Select(val => !val)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            // The raw status value is shown through its enum alias.
            this.InputStatus = inputStatus
                .Select(val => EnumHelper.GetEnumAlias(val))
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            this.OutputStatus = outputStatus
                .Select(val => EnumHelper.GetEnumAlias(val))
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // Moving a slider writes straight to the model through Callback, and the new value
            // comes back through the observed drcGain or sdrGain property.
            this.DrcGain = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Coef = 0.01,
                Callback = (val) => model.DrcGain = val,
                Property = drcGain,
                Reset = model.DrcGainReset,
            });
            this.SdrGain = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Coef = 0.01,
                Callback = (val) => model.SdrGain = val,
                Property = sdrGain,
                Reset = model.SdrGainReset,
            });

            // FS1's DRC gain is observed so that other lines can mirror it.
            var simulDrc = this.SettingModel.Individuals[ProcessorLines.FS1].Video.ColorProcessor.DynamicRangeConverter
                .ObserveProperty(m => m.DrcGain)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // For a non-FS1 line with simul on, FS1's gain wins: if FS1 is at 120, this line shows
            // 120 whatever its own DrcGain is. Nothing is emitted until all three sources have a
            // value.
            var drcCombine = line != ProcessorLines.FS1 
                ? Observable.CombineLatest(simulDisabled, drcGain, simulDrc, (s, d1, d2) => s ? d2 : d1)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable)
                : drcGain;

            this.Drc = new GainToPercent(drcCombine);
            // Input gain counts only for an SDR input: with SdrGain 150 it is 150 when InputStatus
            // is Sdr, and 0 for any other status.
            var inputGain = Observable.CombineLatest(inputStatus, sdrGain, 
                (stat, val) => stat == DynamicRangeType.Sdr ? val : 0)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            this.Input = new GainToPercent(inputGain);
            // The output side applies the SDR gain in reverse, so 150 becomes -150, again only
            // when OutputStatus is Sdr.
            var setGain = sdrGain
                .Select(val => val * -1)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            var outputGain = Observable.CombineLatest(outputStatus, setGain, 
                (stat, val) => stat == DynamicRangeType.Sdr ? val : 0)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            this.Output = new GainToPercent(outputGain);

            // Total is read from the status model, not computed from the gains above.
            var total = this.StatusModel.Individuals[line].ColorProcessorStatus
                .ObserveProperty(m => m.TotalGain)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            this.Total = new GainToPercent(total);
            // The header is fixed at construction; any line other than FS1 is labelled FS 2.
            this.Header = new ReactivePropertySlim<string>(line == ProcessorLines.FS1 ? "FS 1 Gain" : "FS 2 Gain");
        }
    }
}
