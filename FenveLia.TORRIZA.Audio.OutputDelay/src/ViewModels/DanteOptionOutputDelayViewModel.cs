/*
 * Turns Dante output-delay settings and unit status into read-only reactive properties for the
 * screen. The constructor binds the Dante converter-delay setting to a button in both directions.
 * It derives the visibility and the warning text from one shared system-mode stream plus the FS1
 * and FS2 additional-delay flags, and it exposes the Dante total delay text. Every subscription is
 * added to Disposable, so all of them end when the view model is disposed.
 */
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Audio.OutputDelay.Helpers;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.OutputDelay.ViewModels
{
    /// <summary>
    /// DanteオプションOutputDelay設定画面のViewModel
    /// </summary>
    public class DanteOptionOutputDelayViewModel : ViewModelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DanteOptionOutputDelayViewModel()
        {
            var cdModel = SettingModel.Common.Audio.OutputDelay.ConverterDelay;
            // The button gets the Dante value as a stream and a setter that writes back to the
            // same setting object, so both reading and writing go through cdModel.
            ConverterDelay = new StatefulButtonViewModel<AesOutputDelay>(cdModel.ObserveProperty(m => m.Dante), value => cdModel.Dante = value);

            // Cached once so that Hidden3dLutMode and WarningMessage share a single subscription
            // to SystemMode; ObserveProperty emits the current value first, so both have a value
            // at construction.
            var mode = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Collapsed only in 3D-LUT mode; every other system mode shows the 3D LUT part.
            Hidden3dLutMode = mode.Select(val => val == SystemMode.Lut3D ? Visibility.Collapsed : Visibility.Visible).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            var audioOutputDelayStatusModel = StatusModel.Common.AudioStatus.Delay;
            // DanteAddDelay is read once here, so the text follows TotalDelayTime on that instance
            // only, not on any object assigned to DanteAddDelay later.
            DelayTime = audioOutputDelayStatusModel.DanteAddDelay.ObserveProperty(val => val.TotalDelayTime).ToReadOnlyReactivePropertySlim().AddTo(Disposable);


            // The FS1 flag feeds the 1-frame pull-up warning and the FS2 flag the
            // 1001-frame one; swapping them swaps the warnings.
            var pullup1FrameAdded = StatusModel.Individuals[ProcessorLines.FS1].ProcessorStatus.ObserveProperty(m => m.AdditionalDelaySts)
                .Select(val => val == AvailableFlag.Enable).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var pullup1001FrameAdded = StatusModel.Individuals[ProcessorLines.FS2].ProcessorStatus.ObserveProperty(m => m.AdditionalDelaySts)
                .Select(val => val == AvailableFlag.Enable).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // CombineLatest waits until all three inputs have a value, then recomputes the text
            // whenever the mode or either flag changes. It passes them in the order mode, 1-frame
            // flag, 1001-frame flag.
            WarningMessage = mode.CombineLatest(pullup1FrameAdded, pullup1001FrameAdded, OutputDelayHelper.GetWarningMessage).ToReadOnlyReactivePropertySlim().AddTo(Disposable);


        }

        /// <summary>
        /// ConverterDelay あるのはDanteとMadiオプションのみ
        /// </summary>
        public StatefulButtonViewModel<AesOutputDelay> ConverterDelay { get; }

        /// <summary>
        /// 3DLUT非 3DLUT処理モードでは非表示
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> Hidden3dLutMode { get; }

        /// <summary>
        /// 遅延時間
        /// </summary>
        public IReadOnlyReactiveProperty<string> DelayTime { get; }

        /// <summary>
        /// 警告文
        /// 
        /// OutputDelayViewModelのAudioOutputDelayViewModel.WarningMessageだと呼び出し回数が少ないので
        /// ここで警告文生成用Rreactivepropertyを作成し画面より呼び出しています。
        /// </summary>
        public IReadOnlyReactiveProperty<string> WarningMessage { get; }

    }
}
