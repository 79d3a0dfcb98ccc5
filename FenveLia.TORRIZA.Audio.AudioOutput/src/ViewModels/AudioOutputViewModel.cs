/*
 * Drives the audio output selection screen, where a stateful button's selection is held in Id and
 * the content region shows the page for that selection. A press calls Navigate, which stores the
 * id and asks RegionManager to show the matching page in "ContentRegion", passing a processor line
 * to the embedded mux page. When this view is navigated to, its "selectId" parameter picks the
 * starting entry through GetId. The visibility of the second embedded entry and of option B, and
 * the option B name, follow UnitStatus in StatusModel. RegionManager must be set before Navigate
 * runs, since Navigate calls it directly.
 */
using System;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Common;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Audio.AudioOutput.Constants;

namespace FenveLia.TORRIZA.Audio.AudioOutput.ViewModels
{
    /// <summary>
    /// オーディオ出力ViewModel
    /// </summary>
    public class AudioOutputViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>選択ID</summary>
        private IReactiveProperty<AudioOutputId> Id { get; } = new ReactivePropertySlim<AudioOutputId>();

        /// <summary>コンストラクタ</summary>
        public AudioOutputViewModel()
        {
            // Id is given as the button's state source and Navigate as the action it calls.
            SelectButton = new StatefulButtonViewModel<AudioOutputId>(Id, Navigate);

            //Embedded mux(Embedded 2)の表示・非表示
            IsVisibilityEmb2 = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode, true)
                                          .Select(val => val == SystemMode.Lut3D ? false : true)
                                          .ToReadOnlyReactivePropertySlim()
                                          .AddTo(Disposable);

            //オプションBの表示・非表示
            VisibilityOptionB = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption, true)
                                           .Select(val => (val == SlotBOption.Madi) || (val == SlotBOption.Analog)
                                                           ? Visibility.Visible
                                                           : Visibility.Collapsed)
                                           .ToReadOnlyReactivePropertySlim()
                                           .AddTo(Disposable);

            //オプション名
            SlotBName = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBName)
                                   .ToReadOnlyReactivePropertySlim()
                                           .AddTo(Disposable);
        }

        /// <summary>リージョンマネージャ</summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>ナビゲーション</summary>
        /// <param name="index">選択索引</param>
        private void Navigate(AudioOutputId index)
        {
            // The id is stored before the switch, so it changes even when no page opens, as for
            // OptC or an option B slot that is neither Analog nor Madi.
            Id.Value = index;

            // Any value outside the cases below, such as an integer cast to AudioOutputId, reaches
            // the default and throws ArgumentOutOfRangeException.
            switch (index)
            {
                // Emb1 and Emb2 open the same EmbeddedMuxView and differ only in the "index"
                // parameter, FS1 or FS2.
                case AudioOutputId.Emb1:
                    RegionManager.RequestNavigate("ContentRegion", "EmbeddedMuxView", new NavigationParameters
                    {
                        { "index", ProcessorLines.FS1 }
                    });
                    break;
                case AudioOutputId.Emb2:
                    RegionManager.RequestNavigate("ContentRegion", "EmbeddedMuxView", new NavigationParameters
                    {
                        { "index", ProcessorLines.FS2 }
                    });
                    break;
                case AudioOutputId.Hdmi:
                    RegionManager.RequestNavigate("ContentRegion", "HdmiOutputView");
                    break;
                case AudioOutputId.OptB:
                    // SlotBOption is read at the time of the call. Analog opens AnalogOutputView,
                    // Madi opens MadiOutputView, and any other option leaves the region as it is.
                    // These are the same two options for which VisibilityOptionB shows the entry.
                    if (StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.Analog)
                    {
                        RegionManager.RequestNavigate("ContentRegion", "AnalogOutputView");
                    }
                    else if (StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.Madi)
                    {
                        RegionManager.RequestNavigate("ContentRegion", "MadiOutputView");
                    }
                    break;
                case AudioOutputId.OptC:
                    // No page is opened for OptC; the content region stays as it is.
                    break;
                default:
                    throw new ArgumentOutOfRangeException("index", index, null);
            }
        }

        /// <summary>リソースKeyから表示させるスイッチのIdを取得する</summary>
        /// <param name="val">パラメータ</param>
        /// <returns>リソースKeyから取得したSelectedId</returns>
        private AudioOutputId GetId(object val)
        {
            // A value that is not a string becomes null here and falls to the default case.
            var parameter = val as string;
            // Only the strings "0" to "4" are mapped. For example, "3" gives OptB, while "5" or a
            // boxed integer 3 gives Emb1.
            switch (parameter)
            {
                case "0":
                    return AudioOutputId.Emb1;
                case "1":
                    return AudioOutputId.Emb2;
                case "2":
                    return AudioOutputId.Hdmi;
                case "3":
                    return AudioOutputId.OptB;
                case "4":
                    return AudioOutputId.OptC;
                default:
                    return AudioOutputId.Emb1;
            }
        }

        #region プロパティ

        /// <summary>MuxのVisibility</summary>
        public IReadOnlyReactiveProperty<bool> IsVisibilityEmb2 { get; }

        /// <summary>オプションBのVisibility</summary>
        public IReadOnlyReactiveProperty<Visibility> VisibilityOptionB { get; }

        /// <summary>選択ボタンのViewModel</summary>
        public StatefulButtonViewModel<AudioOutputId> SelectButton { get; }

        /// <summary>Slot-B名</summary>
        public IReadOnlyReactiveProperty<string> SlotBName { get; }

        #endregion

        #region INavigationAware

        /// <summary>ナビゲーション完了後</summary>
        /// <param name="navigationContext">ナビゲーション情報</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Since IsNavigationTarget returns true, a reused instance runs this on every
            // navigation and reselects from the new "selectId" each time.
            Id.Value = GetId(navigationContext.Parameters["selectId"]);
            // Opening the page for that selection right away fills the content region without a
            // button press.
            Navigate(Id.Value);
        }

        /// <summary>ナビゲーション遷移先の決定</summary>
        /// <param name="navigationContext">ナビゲーション情報</param>
        /// <returns>遷移可能かどうか(true:可能,false:不可)</returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>ナビゲーションが行われる前</summary>
        /// <param name="navigationContext">ナビゲーション情報</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion
    }
}
