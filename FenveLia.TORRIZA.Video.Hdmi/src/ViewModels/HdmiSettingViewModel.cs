/*
 * Hosts the HDMI settings page for either the input or the output side, chosen by the Id property.
 * Navigation sets Id from the "index" parameter. Content, ShowRgbRange and WarningMessage all
 * recompute from Id, so a new navigation swaps the content view model to the other side's setting
 * model and terminal status.
 */
using System.Reactive.Linq;
using System.Windows;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Video.Hdmi.Constants;

using Prism.Regions;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels {
    public class HdmiSettingViewModel : ViewModelBase, INavigationAware {
        /// <summary>
        /// Starts at Input, so Content has a value before any navigation happens.
        /// </summary>
        IReactiveProperty<SelectId> Id { get; } = new ReactivePropertySlim<SelectId>(SelectId.Input);

        public IReadOnlyReactiveProperty<Visibility> ShowRgbRange { get; }
        public IReadOnlyReactiveProperty<HdmiSettingContentViewModel> Content { get; }
        public IReadOnlyReactiveProperty<string> WarningMessage { get; }

        public HdmiSettingViewModel() {

            VideoTerminalsStatusModel sts = StatusModel.Common.VideoTerminalsStatus;

            // DisposePreviousValue disposes the old content view model, and with it its
            // subscriptions, when Id changes.
            Content = Id.Select(val => val == SelectId.Input ? new HdmiSettingContentViewModel(SettingModel.Common.Video.InputHdmi, sts.Input[InTerminal.Hdmi], sts.InHdmi)
                                                             : new HdmiSettingContentViewModel(SettingModel.Common.Video.OutputHdmi, sts.Output[OutTerminal.Hdmi], sts.OutHdmi))
                            .DisposePreviousValue()
                            .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // The RGB range control is offered only on the input side.
            ShowRgbRange = Id.Select(val => (val == SelectId.Input) ? Visibility.Visible : Visibility.Collapsed)
                            .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            WarningMessage = Id.Select(val => $"Colorimetry cannot be used for SD {val.GetEnumAlias()} .")
                            .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public IRegionManager RegionManager { get; set; }

        public void OnNavigatedTo(NavigationContext navigationContext) {
            // The "index" parameter must be a boxed SelectId or its underlying int; anything else
            // makes the cast throw.
            Id.Value = (SelectId)navigationContext.Parameters["index"];
        }
        public bool IsNavigationTarget(NavigationContext navigationContext) {
            // Returning true reuses this instance for every navigation, so OnNavigatedTo switches
            // sides instead of building a new page.
            return true;
        }
        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
