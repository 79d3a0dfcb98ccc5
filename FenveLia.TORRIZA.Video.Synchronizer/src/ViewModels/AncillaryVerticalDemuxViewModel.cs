/*
 * Hosts the ancillary user-packet content for the channel chosen by navigation, rebuilding the
 * content view model whenever the channel index changes.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Synchronizer;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using System;

namespace FenveLia.TORRIZA.Video.Synchronizer.ViewModels
{
    public class AncillaryVerticalDemuxViewModel : ViewModelBase, INavigationAware
    {
        public IReadOnlyReactiveProperty<AncillaryVerticalDemuxContentViewModel> Content { get; }
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        public AncillaryVerticalDemuxViewModel()
        {
            // Runs once in the constructor for the default ProcessorLines value, then again for
            // each new index; DisposePreviousValue disposes the replaced content view model.
            this.Content = Index.Select(x => new AncillaryVerticalDemuxContentViewModel(
                this.SettingModel.Individuals[x].Ancillary.VerticalDemux.UserPacket,
                this.StatusModel.Individuals[x].AncillaryStatus.Information,
                this.StatusModel.Individuals[x].ProcessorStatus.Format))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            // Index is set first so Content already points at the new channel; the status DID and
            // SDID are then copied into the editable values so the fields start from the current
            // status codes.
            this.SettingModel.Individuals[Index.Value].Ancillary.VerticalDemux.UserPacket.DID = this.SettingModel.Individuals[Index.Value].Ancillary.VerticalDemux.UserPacket.StatusDID;//起動時DID,SDID取得用
            this.SettingModel.Individuals[Index.Value].Ancillary.VerticalDemux.UserPacket.SDID = this.SettingModel.Individuals[Index.Value].Ancillary.VerticalDemux.UserPacket.StatusSDID;//起動時DID,SDID取得用
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only for the same id; another id gets a new view.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }
    }
}
