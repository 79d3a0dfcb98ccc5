/*
 * Builds the view-model for the timing settings screen, covering two processor lines, FS1 and FS2.
 * The constructor reads each line's video settings and status and wraps them in per-line item
 * view-models for synchronizer, converter, frame delay and detection result, with FS1 first in
 * every list. It then observes the source selections, the FS1 converter source, the common delay
 * mode and the reported system mode as read-only reactive properties. These are combined into the
 * internal FS each synchronizer routes to and into enable and visibility flags. Every subscription
 * is added to Disposable, so disposing the view-model stops all of them.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Video.SystemPhase.Constants;
using FenveLia.TORRIZA.Video.SystemPhase.UserControls;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.SystemPhase.ViewModels
{
    public class TimingSettingViewModel : ViewModelBase
    {
        public TimingSettingViewModel()
        {
            // unit holds the FS1 video settings and lower holds the FS2 ones, so index 0 of each
            // list below is the Upper item and index 1 is the Lower item.
            var unit = SettingModel.Individuals[ProcessorLines.FS1].Video;
            var lower = SettingModel.Individuals[ProcessorLines.FS2].Video;
            var proc1 = StatusModel.Individuals[ProcessorLines.FS1];
            var proc2 = StatusModel.Individuals[ProcessorLines.FS2];
            Synchronizer = new List<SynchronizerItemControlViewModel>
            {
                new SynchronizerItemControlViewModel(unit.Synchronizer,proc1.SynchronizerStatus,"Synchronizer 1"),
                new SynchronizerItemControlViewModel(lower.Synchronizer,proc2.SynchronizerStatus,"Synchronizer 2")
            };
            Converter = new List<ConverterDelayItemControlViewModel>
            {
                new ConverterDelayItemControlViewModel(unit.Converter,"Converter 1"),
                new ConverterDelayItemControlViewModel(lower.Converter,"Converter 2")
            };
            // Each delay item gets its own line's FrameDelay and Converter settings plus the
            // shared Common.Unit setting, so both items see the same unit-wide delay mode.
            Delay = new List<FrameDelayItemControlViewModel>
            {
                new FrameDelayItemControlViewModel(unit.FrameDelay,unit.Converter,SettingModel.Common.Unit,proc1.ProcessorStatus,"Delay 1"),
                new FrameDelayItemControlViewModel(lower.FrameDelay,lower.Converter,SettingModel.Common.Unit,proc2.ProcessorStatus,"Delay 2")
            };
            Result = new List<ResultItemControlViewModel>
            {
                new ResultItemControlViewModel(proc1.ProcessorStatus),
                new ResultItemControlViewModel(proc2.ProcessorStatus)
            };
            // Passing true makes each observer emit the current value at once, so the combined
            // properties start from the present settings instead of waiting fenvelia change.
            var sele1 = unit.ProcessorSource.ObserveProperty(m => m.Source, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var sele2 = lower.ProcessorSource.ObserveProperty(m => m.Source, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var conv = unit.Converter.ObserveProperty(m => m.ConvSource, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var delayMode = SettingModel.Common.Unit.ObserveProperty(m => m.DelayMode, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Unlike the other inputs, this one is the reported system mode from StatusModel, not
            // a setting.
            var status = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // どのFSに繋がるかを返して
            UpperSynchronizerId = sele1.CombineLatest(conv, status, ShowSynchronizer).ToReadOnlyReactivePropertySlim(FsId.Fs1).AddTo(Disposable);
            // Both ids combine with conv, which observes the FS1 converter only, so the lower id
            // also depends on FS1's converter source. Fs1 is the value only until the combined
            // sequence first emits, and that happens once all three inputs have produced a value.
            LowerSynchronizerId = sele2.CombineLatest(conv, status, ShowSynchronizer).ToReadOnlyReactivePropertySlim(FsId.Fs1).AddTo(Disposable);

            // Upper
            IsEnabledUpperConverter1 = sele1.Select(v => v == ColorProcessorSources.InputMemory).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            IsEnabledUpperConverter2 = sele1.Select(v => v == ColorProcessorSources.Input1Memory).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // The converter is enabled for InputMemory or Input1Memory. For example, Input1Memory
            // gives false for part 1, true for part 2 and true combined, while Input1 gives false
            // for all three.
            IsEnabledUpperConverter = IsEnabledUpperConverter1.CombineLatest(IsEnabledUpperConverter2, (con1, con2) => con1 || con2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Lower
            IsEnabledLowerConverter1 = sele2.Select(v => v == ColorProcessorSources.InputMemory).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            IsEnabledLowerConverter2 = sele2.Select(v => v == ColorProcessorSources.Input1Memory).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            IsEnabledLowerConverter = IsEnabledLowerConverter1.CombineLatest(IsEnabledLowerConverter2, (con1, con2) => con1 || con2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Upper
            IsEnabledUpperDelay1 = delayMode.CombineLatest(sele1, (mode, select) => mode == FrameDelayMode.Normal || select == ColorProcessorSources.InputMemory).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Upper part 1 is on whenever the mode is Normal, or in any mode with InputMemory.
            // Part 2 needs both Legacy and Input1Memory. For example, Legacy with Input1 gives
            // false, false and false combined. Normal makes the combined flag true for every
            // source.
            IsEnabledUpperDelay2 = delayMode.CombineLatest(sele1, (mode, select) => mode == FrameDelayMode.Legacy && select == ColorProcessorSources.Input1Memory).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            IsEnabledUpperDelay = IsEnabledUpperDelay1.CombineLatest(IsEnabledUpperDelay2, (delay1, delay2) => delay1 || delay2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Lower
            IsEnabledLowerDelay1 = delayMode.CombineLatest(sele2, (mode, select) => mode == FrameDelayMode.Legacy && select == ColorProcessorSources.InputMemory).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // The Lower rules mirror the Upper ones with the memory sources swapped. Part 2 is on
            // in Normal mode or with Input1Memory, and part 1 needs both Legacy and InputMemory.
            IsEnabledLowerDelay2 = delayMode.CombineLatest(sele2, (mode, select) => mode == FrameDelayMode.Normal || select == ColorProcessorSources.Input1Memory).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            IsEnabledLowerDelay = IsEnabledLowerDelay1.CombineLatest(IsEnabledLowerDelay2, (delay1, delay2) => delay1 || delay2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // The FS2 section is hidden only while the system mode is Lut3D.
            IsVisibleFs2 = status.Select(val => val != SystemMode.Lut3D).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// Used as the CombineLatest selector, so it runs again whenever the source, the converter
        /// source or the system mode changes. Input1 and unknown sources map to Fs1, while Input2
        /// and Input1Memory map to Fs2. InputMemory maps to Fs2 only when the converter source is
        /// Fs2 and the mode is Default. For example, InputMemory with converter Fs2 in Lut3D mode
        /// gives Fs1.
        /// </summary>
        public FsId ShowSynchronizer(ColorProcessorSources source, ConverterSource conv, SystemMode mode)
        {
            switch (source)
            {
                case ColorProcessorSources.Input1:
                    return FsId.Fs1;

                case ColorProcessorSources.InputMemory:
                    return conv == ConverterSource.Fs2 && mode == SystemMode.Default ? FsId.Fs2 : FsId.Fs1;

                case ColorProcessorSources.Input2:
                case ColorProcessorSources.Input1Memory:
                    return FsId.Fs2;

                default:
                    return FsId.Fs1;
            }

        }

        /// <summary>シンクロナイザーVM</summary>
        public List<SynchronizerItemControlViewModel> Synchronizer { get; }
        /// <summary>コンバーターVM</summary>
        public List<ConverterDelayItemControlViewModel> Converter { get; }
        /// <summary>ディレイVM</summary> 
        public List<FrameDelayItemControlViewModel> Delay { get; }
        /// <summary>ＦＳ１入力フォーマット</summary>
        public VideoFormatStatusItem Format1 { get; }
        /// <summary>ディレイモード切り替えボタン</summary>
        public StatefulButtonViewModel<MatchingAmountDelay> DelayMode { get; }
        /// <summary>Internal FS used by the Upper Synchronizer</summary>
        public IReadOnlyReactiveProperty<FsId> UpperSynchronizerId { get; }
        /// <summary>Internal FS used by the Lower Synchronizer</summary>
        public IReadOnlyReactiveProperty<FsId> LowerSynchronizerId { get; }
        /// <summary>Upper Converterの表示制御</summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledUpperConverter1 { get; }
        /// <summary>
        /// True only when the FS1 source is Input1Memory. Part 1 covers InputMemory.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledUpperConverter2 { get; }
        /// <summary>
        /// Logical OR of the two parts, exposed separately so the view can bind to each part or to
        /// the whole.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledUpperConverter { get; }

        /// <summary>Lower Converterの表示制御</summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledLowerConverter1 { get; }
        /// <summary>
        /// True only when the FS2 source is Input1Memory. Part 1 covers InputMemory.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledLowerConverter2 { get; }
        public IReadOnlyReactiveProperty<bool> IsEnabledLowerConverter { get; }

        /// <summary>Upper Converter Delayの表示制御</summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledUpperDelay1 { get; }
        /// <summary>
        /// True only for Legacy mode with Input1Memory on FS1.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledUpperDelay2 { get; }
        public IReadOnlyReactiveProperty<bool> IsEnabledUpperDelay { get; }

        /// <summary>Lower Converter Delayの表示制御</summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledLowerDelay1 { get; }
        /// <summary>
        /// True in Normal mode or when the FS2 source is Input1Memory.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledLowerDelay2 { get; }
        /// <summary>
        /// Logical OR of the two Lower delay parts.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledLowerDelay { get; }
        /// <summary>
        /// False only while the reported system mode is Lut3D.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsVisibleFs2 { get; }
        /// <summary>VD Delay検出結果</summary>
        public List<ResultItemControlViewModel> Result { get; }
    }
}
