/*
 * Shows one SD line mask entry, chosen by the processor line and mask index that navigation passes
 * as "id" and "line", and rebuilds its content whenever either changes.
 */
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class SdLineMaskItemViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } =
            new ReactivePropertySlim<ProcessorLines>();

        /// <summary>
        /// -1 means no line is chosen yet and makes Content null; any other value is used as an
        /// index into Masks.
        /// </summary>
        private IReactiveProperty<int> Line { get; } = new ReactivePropertySlim<int>(-1);

        public SdLineMaskItemViewModel()
        {
            var model = SettingModel.Individuals;
            // CombineLatest emits when either value changes, so because OnNavigatedTo sets Index
            // before Line, a content for the new id with the previous line may be built briefly
            // and then disposed by DisposePreviousValue.
            Content = Index.CombineLatest(Line,
                                          (index, line) => line != -1
                                                               ? new SdLineMaskItemContentViewModel(
                                                                   model[index].Ancillary.SdAncillary.Masks[line])
                                                               : null)
                           .DisposePreviousValue()
                           .ToReadOnlyReactivePropertySlim()
                           .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<SdLineMaskItemContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            Line.Value  = (int)navigationContext.Parameters["line"];
        }

        /// <summary>
        /// Prism reuses this instance only when both the id and the line match.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
            => Index.Value == (ProcessorLines)navigationContext.Parameters["id"] && Line.Value == (int)navigationContext.Parameters["line"];

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
