/*
 * Hosts the event-number editor for one processor line. Navigation sets Index, and each new line
 * builds a fresh content view model from that line's event-load settings and the shared event
 * names. The content view model it replaces is disposed.
 */
using System.Linq;
using System.Reactive.Linq;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using ReactiveState = Reactive.Bindings.ReactivePropertySlim<FenveLia.TORRIZA.Core.Constants.ProcessorLines>;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class NewLoadEventEditViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Starts at FS1 and pushes its value on subscribe, so Content exists before any
        /// navigation; setting the same line again rebuilds nothing.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactiveState(ProcessorLines.FS1);

        public NewLoadEventEditViewModel()
        {
            Content = Index
                .Select(val => new NewLoadEventEditContentViewModel(
                    model: SettingModel.Individuals[val].Video.EventLoad,
                    names: SettingModel.Event.EventNames))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<NewLoadEventEditContentViewModel> Content { get; }

        /// <summary>
        /// The id parameter is unboxed to ProcessorLines, so it must be supplied as that enum type.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext) => Index.Value = (ProcessorLines)navigationContext.Parameters["id"];

        /// <summary>
        /// Returning true makes Prism reuse this instance only for the line it already shows.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => Index.Value == (ProcessorLines)navigationContext.Parameters["id"];

        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
