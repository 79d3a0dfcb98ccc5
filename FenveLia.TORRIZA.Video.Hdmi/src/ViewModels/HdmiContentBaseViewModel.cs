/*
 * Drives the HDMI content area. A menu button bound to Id picks one of three views, and Navigate
 * loads it into LocalRegionNames.ContentRegion, passing the current Index under the "index" key.
 * OnNavigatedTo takes Index from the incoming parameters and always shows the Format view first.
 * IsNavigationTarget lets Prism reuse this instance only for the same index. RegionManager must be
 * assigned before any navigation, because Navigate calls it directly.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Video.Hdmi.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Linq;
using System.Windows;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    /// <summary>
    /// HDMI機能関連画面(コンテンツ)の ViewModel ベースクラス
    /// </summary>
    public class HdmiContentBaseViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>
        /// <see cref = "Index" />を取得する
        /// </summary>
        private IReactiveProperty<SelectId> Index { get; } = new ReactivePropertySlim<SelectId>(SelectId.Input);

        /// <summary>
        /// <see cref = "Id" />を取得する
        /// </summary>
        private IReactiveProperty<HdmiId> Id { get; } = new ReactivePropertySlim<HdmiId>(HdmiId.Format);

        /// <summary>
        /// 各メニューボタンの View Model の取得
        /// </summary>
        public StatefulButtonViewModel<HdmiId> SelectButton { get; }

        /// <summary>
        /// 設定、ステータスを表示するかどうか
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> IsShowMetadataSetting { get; }

        /// <inheritdoc/>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// 画面を切り替える
        /// </summary>
        /// <param name="id">画面に対応したID</param>
        private void Navigate(HdmiId id)
        {
            // Id is set before the navigation request so the shared Id property, which
            // SelectButton also holds, reflects the chosen view.
            Id.Value = id;
            switch (id)
            {
                case HdmiId.Format:
                    // Each target view receives the current input/output selection under "index",
                    // so it shows the same side as this page.
                    RegionManager.RequestNavigate(LocalRegionNames.ContentRegion, "HdmiSettingView", new NavigationParameters{ { "index", Index.Value }, } );
                    break;
                case HdmiId.Metadata:
                    RegionManager.RequestNavigate(LocalRegionNames.ContentRegion, "HdmiMetadataSettingsView", new NavigationParameters{ { "index", Index.Value }, } );
                    break;
                case HdmiId.MetadataStatus:
                    RegionManager.RequestNavigate(LocalRegionNames.ContentRegion, "HdmiMetadataStatusView", new NavigationParameters{ { "index", Index.Value }, } );
                    break;
                default:
                    // Any id other than Format, Metadata or MetadataStatus throws.
                    throw new ArgumentOutOfRangeException(nameof(id), id, null);
            }
        }

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        public HdmiContentBaseViewModel()
        {
            // The button view model shares the Id property and is given Navigate as its callback.
            SelectButton = new StatefulButtonViewModel<HdmiId>(Id, Navigate);
            
            // Visible only when Index is Output and Collapsed otherwise; because Index starts as
            // Input, it begins Collapsed.
            IsShowMetadataSetting =
                Index
                    .Select(val => val == SelectId.Output ? Visibility.Visible : Visibility.Collapsed)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
        }

        /// <inheritdoc/>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // 自身を参照しているラジオボタンの取得で、NavigatedTo が呼ばれてくれる。
            // 取得したラジオボタンから index を取ってきて、onclick で画面遷移先を指定して、
            // なおかつ NavigationParameters で index を渡せば、willy nonwilly は必ず指定の画面に遷移することになる。
            // 必要なパラメータが来なければ Unhandled Exception 吐くだけ
            Index.Value = (SelectId)navigationContext.Parameters["index"];
            // Every arrival resets the content region to the Format view, even when this instance
            // is reused.
            Navigate(HdmiId.Format);
        }

        /// <inheritdoc/>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning false for a different index makes Prism create a separate instance, so the
            // input and output pages keep separate state.
            return Index.Value == (SelectId)navigationContext.Parameters["index"];
        }

        /// <inheritdoc/>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }    
}
