/*
 * Drives a block diagram of one processor line's color processing. Prism navigation supplies the
 * line id, which is stored in a private reactive property. From that id the code derives a
 * settings content view model and a split-view popup controller. Clicking a block runs a command
 * that records the selection and asks the region manager to show the matching editor in the
 * content region, passing the same id. Unit status is observed to produce visibility values for 3D
 * LUT mode and an enabled flag from two option flags, and every subscription is added to the base
 * disposable collection.
 */
using System;
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.ViewBase.Models;
using FenveLia.TORRIZA.Video.ColorProcessor.Constants;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    /// <summary>
    /// Implements INavigationAware so Prism passes the line id in, and IRegionManagerAware so a
    /// region manager can be assigned for navigation inside this view.
    /// </summary>
    public class ColorProcBlockDiagramViewModel : ViewModelBase,
        IRegionManagerAware, INavigationAware
    {
        #region 変数定義

        /// <summary>
        /// Backing field for RegionManager; until it is assigned, NavigateContent's
        /// null-conditional calls skip the navigation request.
        /// </summary>
        private IRegionManager _regionManager;

        #endregion

        #region プロパティ定義

        /// <summary>
        /// The command parameter is the block to show; the constructor subscription forwards every
        /// execution to NavigateContent.
        /// </summary>
        public ReactiveCommand<ColorProcessorContentId> ContentCallCommand { get; } =
            new ReactiveCommand<ColorProcessorContentId>();

        /// <summary>
        /// The processor line shown, written only by OnNavigatedTo; Content and Split rebuild their
        /// values whenever it changes.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } =
            new ReactivePropertySlim<ProcessorLines>();

        /// <summary>
        /// The currently selected block, initialised to the same block that OnNavigatedTo opens, so
        /// the highlight matches the first view shown.
        /// </summary>
        public IReactiveProperty<ColorProcessorContentId> ContentEnable { get; } =
            new ReactivePropertySlim<ColorProcessorContentId>(ColorProcessorContentId.HighDynamicRange);

        #endregion

        #region コンストラクタ定義

        public ColorProcBlockDiagramViewModel()
        {
            // Created before anything can call NavigateContent, which runs all of its work through
            // this context.
            this.Context = new WpfContext();
            this.ContentCallCommand.Subscribe(nav => this.NavigateContent(nav));

            this.ContentEnable.Value = ColorProcessorContentId.HighDynamicRange;

            // Each index builds a content view model over that line's color processor settings;
            // DisposePreviousValue disposes the replaced one so only the latest stays live.
            this.Content = this.Index
                .Select(x => new ColorProcBlockDiagramContentViewModel(this.SettingModel.Individuals[x].Video.ColorProcessor))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim<ColorProcBlockDiagramContentViewModel?>()
                .AddTo(base.Disposable);

            // For each index, builds a popup controller targeting SplitView in the module, titled
            // from the line's enum alias.
            this.Split = this.Index
                .Select(x =>
                {
                    var cont = new NotificationContent
                    {
                        ModuleName = "ColorProcessorModule",
                        Title = $"{EnumHelper.GetEnumAlias(x, 0)} Color Processor(Other)",
                        ViewName = "SplitView"
                    };
                    // The popup view receives the line under the same "id" key that OnNavigatedTo
                    // reads.
                    cont.NavigationParameters = new NavigationParameters { { "id", x } };

                    return new PopupWindowController(cont);
                })
                .ToReadOnlyReactivePropertySlim<PopupWindowController?>()
                .AddTo(base.Disposable);

            var st = this.StatusModel.Common.UnitStatus;

            // Passing true emits the current SystemMode at once, so both visibility projections
            // below are correct before the first change; the one read-only property is shared by
            // both.
            var is3DLutMode = st.ObserveProperty(m => m.SystemMode, true)
                .Select(val => (val == SystemMode.Lut3D))
                .ToReadOnlyReactivePropertySlim()
                .AddTo(base.Disposable);

            this.Is3DLutMode = is3DLutMode
                .Select(val => val ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(base.Disposable);


            // The exact complement of Is3DLutMode, so exactly one of the two visibilities is
            // Visible at a time.
            this.IsNot3DLutMode = is3DLutMode
                .Select(val => val ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(base.Disposable);

            // Like the mode observation, the two option flags are read immediately so
            // PostAmpEnabled has a value from the start.
            var hasAhdrOption = st.ObserveProperty(m => m.HasAhdrOption, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(base.Disposable);

            var hasAhdr2Option = st.ObserveProperty(m => m.HasAhdr2Option, true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(base.Disposable);

            // CombineLatest emits once both flags have a value and again on any change; for
            // example, false and true give true.
            this.PostAmpEnabled = hasAhdrOption.CombineLatest(hasAhdr2Option, (p1, p2) => p1 || p2)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(base.Disposable);

            // Only sets PresetPanel on the core model's local state to true; nothing here sets it
            // back.
            this.ShowPresetPanelCommand = new ReactiveCommand().WithSubscribe(() =>
            {
                base.CoreModel.Local.PresetPanel = true;
            });
        }

        public ReactiveCommand ShowPresetPanelCommand { get; }

        #endregion

        #region メソッド定義

        /// <summary>
        /// Updates ContentEnable before requesting navigation so the highlight follows the choice.
        /// Every case passes the current Index as "id"; the amp and balance cases also pass which
        /// stage to edit.
        /// </summary>
        private void NavigateContent(ColorProcessorContentId contentId)
        {
            this.Context.Invoke(() =>
            {
                this.ContentEnable.Value = contentId;

                switch (contentId)
                {
                    case ColorProcessorContentId.PreAmp:
                        // PreAmp and PostAmp share ProcessAmpView and differ only in the "amp"
                        // parameter.
                        this.RegionManager?.RequestNavigate(
                            LocalRegionNames.ColorProcessorContentRegion,
                            "ProcessAmpView",
                            new NavigationParameters
                            {
                                { "id", this.Index.Value },
                                { "amp", ProcessAmpOrders.Pre },
                            });
                        break;

                    case ColorProcessorContentId.PostAmp:
                        this.RegionManager?.RequestNavigate(
                            LocalRegionNames.ColorProcessorContentRegion,
                            "ProcessAmpView",
                                new NavigationParameters
                                {
                                    { "id", this.Index.Value },
                                    { "amp", ProcessAmpOrders.Post },
                                });
                        break;

                    // The default block; OnNavigatedTo lands here each time the view is entered.
                    case ColorProcessorContentId.HighDynamicRange:
                        this.RegionManager?.RequestNavigate(
                            LocalRegionNames.ColorProcessorContentRegion,
                            "DynamicRangeView",
                                new NavigationParameters
                                {
                                    { "id", this.Index.Value },
                                });
                        break;

                    case ColorProcessorContentId.Gain:
                        this.RegionManager?.RequestNavigate(
                            LocalRegionNames.ColorProcessorContentRegion,
                            "DynamicRangeGainView",
                                new NavigationParameters
                                {
                                    { "id", this.Index.Value },
                                });
                        break;

                    case ColorProcessorContentId.Differential:
                        this.RegionManager?.RequestNavigate(
                            LocalRegionNames.ColorProcessorContentRegion,
                            "DifferentialView",
                                new NavigationParameters
                                {
                                    { "id", this.Index.Value },
                                });
                        break;

                    // PreBalance and PostBalance share BalanceView and differ only in the "mode"
                    // parameter.
                    case ColorProcessorContentId.PreBalance:
                        this.RegionManager?.RequestNavigate(
                            LocalRegionNames.ColorProcessorContentRegion,
                            "BalanceView",
                                new NavigationParameters
                                {
                                    { "id", this.Index.Value },
                                    { "mode", ColorCorrectionMode.PreBalanced },
                                });
                        break;

                    case ColorProcessorContentId.PostBalance:
                        this.RegionManager?.RequestNavigate(
                            LocalRegionNames.ColorProcessorContentRegion,
                            "BalanceView",
                                new NavigationParameters
                                {
                                    { "id", this.Index.Value },
                                    { "mode", ColorCorrectionMode.PostBalanced },
                                });
                        break;

                    case ColorProcessorContentId.Knee:
                        this.RegionManager?.RequestNavigate(
                            LocalRegionNames.ColorProcessorContentRegion,
                            "KneeClipView",
                                new NavigationParameters
                                {
                                    { "id", this.Index.Value },
                                });
                        break;

                    case ColorProcessorContentId.YCbCr:
                        this.RegionManager?.RequestNavigate(
                            LocalRegionNames.ColorProcessorContentRegion,
                            "YCbCrClipView",
                                new NavigationParameters
                                {
                                    { "id", this.Index.Value },
                                });
                        break;

                    default:
                        // Raised inside the context-invoked delegate for any value without a case
                        // above.
                        throw new ArgumentOutOfRangeException(nameof(contentId), contentId, null);
                }
            });
        }

        #endregion

        #region IRegionManagerAware実装

        private WpfContext Context { get; }

        public IReadOnlyReactiveProperty<ColorProcBlockDiagramContentViewModel?> Content { get; }

        public IReadOnlyReactiveProperty<PopupWindowController?> Split { get; }

        public IReadOnlyReactiveProperty<System.Windows.Visibility> Is3DLutMode { get; }

        public IReadOnlyReactiveProperty<System.Windows.Visibility> IsNot3DLutMode { get; }

        public IReadOnlyReactiveProperty<bool> PostAmpEnabled { get; }

        /// <summary>
        /// SetProperty raises change notification when a different manager is assigned.
        /// </summary>
        public IRegionManager? RegionManager { get => this._regionManager; set => this.SetProperty(ref this._regionManager, value); }

        /// <summary>
        /// Index must be set before NavigateContent, because each navigation request reads
        /// Index.Value for its "id"; reversing the two lines would open the editor for the previous
        /// line.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // If "id" is missing, the indexer returns null, and unboxing that into ProcessorLines
            // throws.
            this.Index.Value = (ProcessorLines)navigationContext.Parameters["id"]!;
            this.NavigateContent(ColorProcessorContentId.HighDynamicRange);
        }

        /// <summary>
        /// Returns true only when the requested id equals the current line, so Prism reuses this
        /// instance for the same line and not for a different one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return this.Index.Value == (ProcessorLines)navigationContext.Parameters["id"]!;
        }

        /// <summary>
        /// Nothing is undone on leaving; Index, the selection and all subscriptions stay as they
        /// are.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext) { }

        #endregion

    }
}
