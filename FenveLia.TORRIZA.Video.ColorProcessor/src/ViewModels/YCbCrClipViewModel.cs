/*
 * Backs the YCbCr clip view for one processor line chosen by navigation. OnNavigatedTo sets Index
 * from the "id" parameter, Index rebuilds Content through SelectItem over that line's YCbCrClip
 * settings, and DisposePreviousValue disposes the content view model it replaces.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Linq;
using System.Reactive.Linq;
using static FenveLia.TORRIZA.Core.Constants.ProcessorLines;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class YCbCrClipViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; }
            = new ReactivePropertySlim<ProcessorLines>(default(ProcessorLines));
        public YCbCrClipViewModel()
        {
            // Index starts at the default line, so Content already holds a view model before the
            // first navigation.
            Content = Index
                .Select(SelectItem)
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        private YCbCrClipContentViewModel SelectItem(ProcessorLines x)
        {
            return new YCbCrClipContentViewModel(SettingModel.Individuals[x].Video.ColorProcessor.YCbCrClip);
        }

        public IReadOnlyReactiveProperty<YCbCrClipContentViewModel> Content { get; }

        /// <summary>
        /// The unboxing cast throws unless "id" holds a boxed ProcessorLines value.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
            => Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        /// <summary>
        /// True only for the line already shown, so Prism reuses this instance just for that id.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
            => Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
