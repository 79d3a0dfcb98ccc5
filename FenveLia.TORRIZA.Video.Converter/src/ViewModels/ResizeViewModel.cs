/*
 * Hosts one ResizeContentViewModel for the processor line chosen by Prism navigation. Index starts
 * at FS1, so a content model exists before any navigation, and each change of Index builds a fresh
 * content model from that line's setting and status entries.
 */
using System;
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Video.Converter.ViewModels;
using Prism.Regions;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    /// <summary>
    ///     リサイズコンテンツのViewModelクラス
    /// </summary>
    public class ResizeViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        ///     プロセッサID
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } =
            new ReactivePropertySlim<ProcessorLines>(ProcessorLines.FS1);

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public ResizeViewModel()
        {
            // The Select runs at once for FS1 and then on each new Index value;
            // DisposePreviousValue disposes the replaced content model so its bindings end.
            Content = Index.Select(x =>
                        new ResizeContentViewModel(SettingModel.Individuals[x].Video.Converter,
                            StatusModel.Individuals[x].ConverterStatus))
                    .DisposePreviousValue()
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable)
                ;
        }

        /// <summary>
        ///     コンテンツ
        /// </summary>
        public IReadOnlyReactiveProperty<ResizeContentViewModel> Content { get; }

        /// <summary>
        ///     ナビゲーション遷移通知
        /// </summary>
        /// <param name="navigationContext">遷移</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // A missing or non-ProcessorLines "id" makes the cast throw; re-navigating with the
            // same id leaves Index unchanged, so no rebuild occurs.
            Index.Value = (ProcessorLines) navigationContext.Parameters["id"];
        }

        /// <summary>
        ///     コンテンツ遷移可否判定
        /// </summary>
        /// <param name="navigationContext">遷移</param>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only when the requested id matches the current line, e.g.
            // FS1 against FS1.
            return Index.Value == (ProcessorLines) navigationContext.Parameters["id"];
        }

        /// <summary>
        ///     アンロード処理
        /// </summary>
        /// <param name="navigationContext">遷移</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
