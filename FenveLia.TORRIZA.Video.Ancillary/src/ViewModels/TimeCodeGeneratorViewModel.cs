/*
 * Shows one time code generator for a processor line: navigation supplies the line and the time
 * code type, and from both the view model builds a content view model over that line's generator
 * setting and output status plus the shared processor and unit status, along with a header text.
 * Content stays null until navigation sets a type, since Type starts at None.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Regions;
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class TimeCodeGeneratorViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();
        /// <summary>
        /// None is the starting value and the only one that yields no content; OnNavigatedTo
        /// replaces it.
        /// </summary>
        private IReactiveProperty<TimeCodeType> Type { get; } = new ReactivePropertySlim<TimeCodeType>(TimeCodeType.None);

        public IReadOnlyReactiveProperty<TimeCodeGeneratorContentViewModel> Content { get; }
        public IReadOnlyReactiveProperty<string> Header { get; }

        public TimeCodeGeneratorViewModel()
        {
            var setting = SettingModel.Individuals;
            var status = StatusModel.Individuals;
            // CombineLatest emits on either change, so every new pair builds a fresh content
            // model; None yields null, leaving no content.
            Content =
                Index
                    .CombineLatest(Type,
                        (index, type) =>
                            type == TimeCodeType.None
                                ? null
                                : new TimeCodeGeneratorContentViewModel(
                                    setting[index].Ancillary.HorizontalDemux.TimeCode.TcgIndividual[type],
                                    status[index].AncillaryStatus.OutputTimeCodes[type],
                                    status[index].ProcessorStatus,
                                    StatusModel.Common.UnitStatus
                                )
                    )
                    .DisposePreviousValue()
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);

            // Header follows the same pairs as Content, appending what GetEnumAlias returns for
            // the type and line to a fixed prefix.
            Header =
                Index
                    .CombineLatest(Type, (index, type) => "Time Code Generator " + type.GetEnumAlias((uint) index))
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            // Index is set before Type, so when both change CombineLatest emits twice: an
            // intermediate content model is built for the new line with the old type and disposed
            // right after.
            Type.Value = (TimeCodeType)navigationContext.Parameters["type"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return
                Index.Value == (ProcessorLines)navigationContext.Parameters["id"] &&
                Type.Value == (TimeCodeType)navigationContext.Parameters["type"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
