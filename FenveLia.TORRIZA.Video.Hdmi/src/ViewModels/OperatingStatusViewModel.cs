/*
 * Provides the operating-status texts for an HDMI metadata panel: the input detection state, the
 * output mode and the output overwrite setting. It also exposes IsInput so the view can tell which
 * side is selected. Each text is the alias string of a status enum from the shared status model,
 * or "" when the alias is null. Overwrite shows "---" unless the output mode is Overwrite.
 * Navigation sets Id, which changes only IsInput, because the text properties follow the status
 * model whichever side is chosen.
 */
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Video.Hdmi.Constants;
using Prism.Regions;
using Reactive.Bindings;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    /// <summary>
    /// 入出力状態設定ViewModel
    /// </summary>
    public class OperatingStatusViewModel : ViewModelBase, INavigationAware
    {

        #region Properties
        /// <summary>
        /// リージョン内のパラメータIndex
        /// </summary>
        private IReactiveProperty<SelectId> Id { get; } = new ReactivePropertySlim<SelectId>(SelectId.Input);

        /// <summary>
        /// Detection(Read-Only)
        /// </summary>
        public IReadOnlyReactiveProperty<string> Detection { get; }

        /// <summary>
        /// OUT(Read-Only)
        /// </summary>
        public IReadOnlyReactiveProperty<string> Out { get; }

        /// <summary>
        /// Overwrite(Read-Only)
        /// </summary>
        public IReadOnlyReactiveProperty<string> Overwrite { get; }

        /// <summary>
        /// IN or OUT(Read-Only)
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsInput { get; }


        #endregion

        #region Constructor
        /// <summary>
        /// Each pipeline is added to the base class's Disposable collection, so its subscription
        /// lasts as long as this view model.
        /// </summary>
        public OperatingStatusViewModel()
        {

            // StatusModel取得
            HdmiMetadataInputStatusModel inModel = StatusModel.Common.VideoTerminalsStatus.InHdmiMeta;
            HdmiMetadataOutputStatusModel outModel = StatusModel.Common.VideoTerminalsStatus.OutHdmiMeta;

            // IN or OUT
            IsInput = Id.ObserveProperty(m => m.Value)
                .Select(val => val == SelectId.Input)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // DetectionStatus
            Detection = inModel.ObserveProperty(m => m.Status)
                .Select(val => val.GetEnumAlias() ?? "")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Out
            Out = outModel.ObserveProperty(m => m.Out)
                .Select(val => val.GetEnumAlias() ?? "")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // This is true only when the output mode is Overwrite, and it decides whether the
            // overwrite value is shown.
            var isOutPreview = outModel.ObserveProperty(m => m.Out)
                .Select(val => val == HdmiMetadataOutput.Overwrite)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // The raw value is kept so that its alias is computed in the combine below. For
            // example, with Out = Pass, Overwrite shows "---". With Out = Overwrite, it shows this
            // value's alias. Both sources must have emitted before Overwrite gets a value.
            var overwrite = outModel.ObserveProperty(m => m.Overwrite)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Overwrite
            Overwrite = isOutPreview.CombineLatest(
                overwrite, (mode, val) => mode ? val.GetEnumAlias() ?? "" : "---")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }
        #endregion

        #region Override Methods
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The "index" parameter must be present and must be a SelectId, or the cast throws.
            // The new value reaches the view through IsInput.
            Id.Value = (SelectId)navigationContext.Parameters["index"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true makes the region reuse this instance, and a new index arrives through
            // OnNavigatedTo.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion
    }

}
