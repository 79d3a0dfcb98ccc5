/*
 * Hosts the input and output OOTF Y gamma items for one processor line and decides which of the
 * two may be edited. OnNavigatedTo stores the line in Index and then navigates the "InputOOTF" and
 * "OutputOOTF" regions to OotfForYGammaItemView, passing that line with the EOTF and OETF gamma
 * respectively. Three observables follow the current line's settings and switch to the new line's
 * model whenever Index changes. They feed IsEnbaledInput and IsEnbaledOutput.
 */
using FenveLia.TORRIZA.Core.Base;
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;
using Reactive.Bindings.Extensions;
using Reactive.Bindings;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    /// <summary>
    /// OOTF Function for Y GAMMA ビューモデル
    /// </summary>
    public class OotfForYGammaViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>
        /// Input 有効判定
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnbaledInput { get; }

        /// <summary>
        /// Output 有効判定
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnbaledOutput { get; }

        #region リージョン
        /// <summary>
        /// リージョンマネージャ
        /// </summary>
        public IRegionManager RegionManager { get; set; }
        #endregion リージョン

        #region Properties
        /// <summary>
        /// OOTF Function for Y GAMMA インデックス
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();
        #endregion Properties

        #region Constructors
        /// <summary>
        /// The observables below follow the line that Index holds, which OnNavigatedTo sets.
        /// </summary>
        public OotfForYGammaViewModel()
        {
            // Input OOTF Mode
            var inputOotfAdjust = this.Index.Select(x => this.SettingModel.Individuals[x].Video.ColorProcessor.DynamicRangeConverter
                .ObserveProperty(m => m.OotfAdjust, true)).Switch()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            // Select maps each line to an observable of its EOTF OOTF mode, and Switch drops the
            // previous line's subscription, so only the current line is watched. inputOotfAdjust
            // reads through SettingModel, while these two read CoreModel.Parameter.Setting.
            var inputOotfMode = this.Index.Select(x => this.CoreModel.Parameter.Setting.Individuals[x].Video.ColorProcessor.DynamicRangeConverter.Ootf[HdrGammaFunction.Eotf]
                .ObserveProperty(m => m.Mode, true)).Switch()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            var outputOotfMode = this.Index.Select(x => this.CoreModel.Parameter.Setting.Individuals[x].Video.ColorProcessor.DynamicRangeConverter.Ootf[HdrGammaFunction.Oetf]
                .ObserveProperty(m => m.Mode, true)).Switch()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            // Input stays editable unless OOTF adjustment is on and the output side is in
            // InverseOotf. For example, OotfAdjust other than Disable with output mode InverseOotf
            // gives false. The lambda's mode parameter carries the OotfAdjust value, not an OOTF
            // mode.
            this.IsEnbaledInput = Observable.CombineLatest(inputOotfAdjust, outputOotfMode, (mode, outMode) =>
            {
                return mode == OotfAdjustment.Disable || outMode != OotfMode.InverseOotf;
            }).ToReadOnlyReactivePropertySlim().AddTo(this.Disposable);
            // This is the mirror rule for the output side: it is disabled only while adjustment is
            // on and the input side is in Ootf mode.
            this.IsEnbaledOutput = Observable.CombineLatest(inputOotfAdjust, inputOotfMode, (mode, inMode) =>
            {
                return mode == OotfAdjustment.Disable || inMode != OotfMode.Ootf;
            }).ToReadOnlyReactivePropertySlim().AddTo(this.Disposable);
        }
        #endregion Constructors

        #region Methods

        #region RegionManager
        private void Initialize()
        {
            // Does nothing while RegionManager is unset. The item view reports itself as a
            // navigation target only for an equal id and gamma, so a repeat request for the same
            // line reuses the existing item, and a different line gets a new one.
            this.RegionManager?.RequestNavigate(
                "InputOOTF",
                "OotfForYGammaItemView",
                new NavigationParameters()
                {
                    {"id", this.Index.Value },
                    {"gamma", HdrGammaFunction.Eotf }
                });
            this.RegionManager?.RequestNavigate(
                "OutputOOTF",
                "OotfForYGammaItemView",
                new NavigationParameters()
                {
                    {"id", this.Index.Value},
                    {"gamma", HdrGammaFunction.Oetf }
                });
        }
        #endregion リージョン

        #region NavigationAware
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Index must be set before Initialize so the navigation parameters carry the new line.
            // The cast throws unless "id" holds a ProcessorLines.
            this.Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            this.Initialize();
        }
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return this.Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
        #endregion NavigationAware
        #endregion Methods
    }
}
