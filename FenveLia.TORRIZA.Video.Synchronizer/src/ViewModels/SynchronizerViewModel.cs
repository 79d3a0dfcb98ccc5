/*
 * Hosts the synchronizer controls for the navigated channel, rebuilding
 * SynchronizerContentViewModel from the setting and status models each time the index changes.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Synchronizer.ViewModels
{
    public class SynchronizerViewModel : ViewModelBase, INavigationAware
    {
        public IReadOnlyReactiveProperty<SynchronizerContentViewModel> Content { get; }
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        public SynchronizerViewModel()
        {
            // Built first for the default ProcessorLines value; an equal index does not rebuild,
            // and DisposePreviousValue disposes the old content.
            this.Content = Index.Select(x => new SynchronizerContentViewModel(
                this.SettingModel.Individuals[x].Video.Synchronizer,
                this.StatusModel.Individuals[x].SynchronizerStatus.Delay))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Setting Index here triggers the rebuild above for the requested channel.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // A different id makes Prism create a separate instance.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }
    }
}
