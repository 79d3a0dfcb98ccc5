/*
 * Builds the one EOTF text shown for either the HDMI input side or the output side, chosen by the
 * "index" navigation parameter. It watches the input and output EOTF values, the input detection
 * status and the output mode in the shared status model, and combines them with the selected side.
 * The result is the Eotf property. When the chosen side has no usable metadata, Eotf becomes
 * "---". Navigation sets Id, and every pipeline that depends on it is evaluated again.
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
    /// 入出力状態 EOTF設定ViewModel
    /// </summary>
    public class EotfStatusViewModel : ViewModelBase, INavigationAware
    {

        #region Properties

        /// <summary>
        /// リージョン内のパラメータIndex
        /// </summary>
        private IReactiveProperty<SelectId> Id { get; } = new ReactivePropertySlim<SelectId>(SelectId.Input);

        /// <summary>
        /// EOTF(Read-Only)
        /// </summary>
        public IReadOnlyReactiveProperty<string> Eotf { get; }

        #endregion

        #region Constructor
        /// <summary>
        /// Each pipeline is registered with the base class's Disposable collection, so its
        /// subscription lasts as long as the view model does.
        /// </summary>
        public EotfStatusViewModel()
        {

            // StatusModel取得
            HdmiMetadataInputStatusModel inModel = StatusModel.Common.VideoTerminalsStatus.InHdmiMeta;
            HdmiMetadataOutputStatusModel outModel = StatusModel.Common.VideoTerminalsStatus.OutHdmiMeta;

            // EOTF
            var eotfIn = inModel.ObserveProperty(m => m.Eotf)
                    .Select(val => val.GetEnumAlias() ?? "")
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);

            var eotfOut = outModel.ObserveProperty(m => m.Eotf)
                    .Select(val => val.GetEnumAlias() ?? "")
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);

            // IN or OUT
            var isInput = Id.ObserveProperty(m => m.Value)
                    .Select(val => val == SelectId.Input)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);

            // This is true only for DetectedAndReceiving, and every other detection state counts
            // as having no valid input metadata.
            var detectionStatus = inModel.ObserveProperty(m => m.Status)
                    .Select(val => val == HdmiMetadataDetection.DetectedAndReceiving)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);

            var outMode = outModel.ObserveProperty(m => m.Out)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // For the input side, the result follows input detection. For the output side, it is
            // false only when the output mode is Pass. For example, with Id = Output and Out =
            // Pass, the result is false, so Eotf shows "---" whatever the output EOTF is.
            var enableEnabled = detectionStatus.CombineLatest(
                isInput, outMode, (det, input, mode) =>
                {
                    if(input)
                    {
                        return det;
                    }
                    else
                    {
                        if(mode == HdmiMetadataOutput.Pass)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);


            // Eotf
            Eotf = isInput.CombineLatest(
                eotfIn, eotfOut, enableEnabled, (term, input, output, en) =>
                    {
                        // CombineLatest emits only after all four sources have a value.
                        // ObserveProperty pushes the current value when subscribed, so Eotf gets a
                        // value during construction.
                        if (en == false)
                        {
                            return "---";
                        }
                        // When enabled, the input alias is shown if Id is Input, and the output
                        // alias otherwise.
                        return term ? input : output;
                    })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

        }
        #endregion

        #region Override Methods
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The "index" parameter must be present and must be a SelectId, or the cast throws.
            // Setting Id updates isInput, which updates Eotf.
            Id.Value = (SelectId)navigationContext.Parameters["index"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true makes the region reuse this instance for any index, and the new index
            // arrives through OnNavigatedTo.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion
    }
}
