/*
 * Builds the content view model for one OOTF Y gamma item, chosen by a processor line and an HDR
 * gamma function that arrive as navigation parameters. OnNavigatedTo writes both values into
 * private reactive properties. The constructor combines them so that each change produces a fresh
 * OotfForYGammaItemContentViewModel over that line's converter settings. IsNavigationTarget lets
 * Prism reuse an instance only for the same line and gamma pair.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    /// <summary>
    /// OOTF Function for Y GAMMA 項目ビューモデル
    /// </summary>
    public class OotfForYGammaItemViewModel : ViewModelBase, INavigationAware
    {
        #region Properties
        /// <summary>
        /// OOTF Function for Y GAMMA インデックス
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        /// <summary>
        /// γ
        /// </summary>
        private IReactiveProperty<HdrGammaFunction> Gamma { get; } = new ReactivePropertySlim<HdrGammaFunction>();

        /// <summary>
        /// コンテンツ
        /// </summary>
        public IReadOnlyReactiveProperty<OotfForYGammaItemContentViewModel> Content { get; }
        #endregion Properties


        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OotfForYGammaItemViewModel()
        {
            // When Index or Gamma changes, the pair selects the line's DynamicRangeConverter and,
            // through its Ootf indexer, the OOTF settings for that gamma. DisposePreviousValue
            // disposes the replaced content so its subscriptions end.
            this.Content = Observable
                .CombineLatest(
                    this.Index,
                    this.Gamma,
                    (index, gamma) =>
                    {
                        return new OotfForYGammaItemContentViewModel(
                            this.CoreModel.Parameter.Setting.Individuals[index].Video.ColorProcessor.DynamicRangeConverter.Ootf[gamma],
                            this.CoreModel.Parameter.Setting.Individuals[index].Video.ColorProcessor.DynamicRangeConverter,
                            gamma);
                    })
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// コンテンツ処理
        /// </summary>
        /// <param name="navigationContext"></param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Index is set before Gamma, so when both change, a content for the new line with the
            // previous gamma can be built and then replaced. Unboxing throws unless "id" holds a
            // ProcessorLines and "gamma" an HdrGammaFunction.
            this.Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            this.Gamma.Value = (HdrGammaFunction)navigationContext.Parameters["gamma"];
        }
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return this.Index.Value == (ProcessorLines)navigationContext.Parameters["id"] && this.Gamma.Value == (HdrGammaFunction)navigationContext.Parameters["gamma"];
        }
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
        #endregion Methods
    }
}
