/*
 * Turns MADI output-delay settings and unit status into read-only reactive properties for the
 * screen, wired the same way as the Dante option screen. The constructor binds the MADI
 * converter-delay setting to a button. It derives the visibility and the warning text from one
 * shared system-mode stream and the FS1 and FS2 additional-delay flags, and it exposes the MADI
 * total delay text. All subscriptions are added to Disposable and end when the view model is
 * disposed.
 */
using System.Linq;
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
    /// MadiオプションOutputDelay設定画面のViewModel
    /// </summary>
    public class MadiOptionOutputDelayViewModel : ViewModelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MadiOptionOutputDelayViewModel()
        {
            var cdModel = SettingModel.Common.Audio.OutputDelay.ConverterDelay;
            // This binds in both directions: the button observes the Madi value and writes changes
            // back through the lambda to the same setting object.
            ConverterDelay = new StatefulButtonViewModel<AesOutputDelay>(cdModel.ObserveProperty(m => m.Madi), value => cdModel.Madi = value);


            // One cached mode stream feeds both Hidden3dLutMode and WarningMessage; its current
            // value arrives at once, so neither waits for a mode change.
            var mode = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Hidden only in 3D-LUT mode, as on the Dante screen.
            Hidden3dLutMode = mode.Select(val => val == SystemMode.Lut3D ? Visibility.Collapsed : Visibility.Visible).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            var audioOutputDelayStatusModel = StatusModel.Common.AudioStatus.Delay;
            // Only the MadiAddDelay instance present at construction is observed, so only
            // TotalDelayTime changes on that instance update the text.
            DelayTime = audioOutputDelayStatusModel.MadiAddDelay.ObserveProperty(val => val.TotalDelayTime).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // FS1 gives the 1-frame flag and FS2 the 1001-frame flag; both are true only when
            // the status is Available.
            var pullup1FrameAdded = StatusModel.Individuals[ProcessorLines.FS1].ProcessorStatus.ObserveProperty(m => m.AdditionalDelaySts)
                .Select(val => val == AvailableFlag.Enable).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var pullup1001FrameAdded = StatusModel.Individuals[ProcessorLines.FS2].ProcessorStatus.ObserveProperty(m => m.AdditionalDelaySts)
                .Select(val => val == AvailableFlag.Enable).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Emits nothing until the mode and both flags have a value, then rebuilds the warning
            // on any change. The two flags reach GetWarningMessage in the order 1-frame, then
            // 1001-frame.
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
