/*
 * Drives the outer color-processor page for one processor line. It derives panel visibilities from
 * the unit's system mode and the local preset-panel setting, and on navigation fills three child
 * regions. Prism must assign RegionManager, through IRegionManagerAware, before OnNavigatedTo
 * runs, because Initialize navigates through it using the line just stored in Index.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Video.ColorProcessor.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;
using System.Windows;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{

    public class ColorProcessorBaseViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; }
            = new ReactivePropertySlim<ProcessorLines>();

        public ColorProcessorBaseViewModel() : base()
        {
            // The event-load panel is hidden, not collapsed, in Config mode, so it keeps its
            // layout space.
            this.EventLoadPanelVisibility = this.StatusModel.Common.UnitStatus            // ユニットステータス
                .ObserveProperty(m => m.SystemMode)
                .Select(val => val == SystemMode.Config ? Visibility.Hidden : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            var configMode = this.StatusModel.Common.UnitStatus        // ユニットステータス
                .ObserveProperty(m => m.SystemMode)
                .Select(val => val == SystemMode.Config)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            var presetPanel = this.CoreModel.Local       // ローカル設定
                .ObserveProperty(m => m.PresetPanel)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // Outside Config mode the control panel gives way to the preset panel: PresetPanel
            // true gives Hidden and false gives Visible. In Config mode it is Visible whatever
            // PresetPanel is.
            this.ControlPanelVisibility = configMode.CombineLatest(presetPanel, (clm, spp) => 
                    !clm ? (spp ? Visibility.Hidden : Visibility.Visible) : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // Mirrors the control panel rule but collapses instead of hiding: only configMode
            // false with PresetPanel true gives Visible, and the other three combinations give
            // Collapsed.
            this.PresetPanelVisibility = configMode.CombineLatest(presetPanel, (clm, spp) =>
                    !clm ? ( spp ? Visibility.Visible : Visibility.Collapsed) : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
        }

        public IRegionManager RegionManager { get; set; }

        // リージョン追加
        private void Initialize()
        {
            // Each child region receives the same "id", so the block diagram, dynamic range and
            // load event views all show the line stored in Index.
            this.RegionManager.RequestNavigate(LocalRegionNames.BlockRegion, "ColorProcBlockDiagramView", new NavigationParameters { { "id", this.Index.Value } });
            this.RegionManager.RequestNavigate(LocalRegionNames.ColorProcessorContentRegion, "DynamicRangeView", new NavigationParameters { { "id", this.Index.Value } });
            this.RegionManager.RequestNavigate(LocalRegionNames.ColorProcessorLoadEventRegion, "LoadEventView", new NavigationParameters { { "id", this.Index.Value } });
        }

        public IReadOnlyReactiveProperty<Visibility> EventLoadPanelVisibility { get; }

        public IReadOnlyReactiveProperty<Visibility> PresetPanelVisibility { get; }

        public IReadOnlyReactiveProperty<Visibility> ControlPanelVisibility { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            this.Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            // Index is set first because Initialize reads it for the navigation parameters.
            this.Initialize();
        }
        public bool IsNavigationTarget(NavigationContext navigationContext) =>
            this.Index.Value == (ProcessorLines)navigationContext.Parameters["id"];

        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
