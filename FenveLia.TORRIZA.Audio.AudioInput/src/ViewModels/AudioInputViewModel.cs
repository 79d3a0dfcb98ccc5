/*
 * Drives the audio input selection page: a selected input id decides which settings view and which
 * polarity view are loaded into two Prism regions. Navigation into this view model passes a
 * "selectId" string, which GetId turns into an AudioInputId. OnNavigatedTo stores that id in the
 * shared Id property and calls Navigate, the same method the select button invokes. Navigate
 * requests "ContentRegion" and "PolarityRegion" with a line or category parameter chosen by the
 * id, and for OptB by the unit's current slot B option. The constructor also derives visibility
 * flags and the slot B name from observed unit status, each subscription added to the view model's
 * Disposable.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Audio.AudioInput.Constants;
using FenveLia.TORRIZA.Core;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;
using Prism.Modularity;
using Prism.Mvvm;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.AudioInput.ViewModels
{
    /// <summary>
    /// Because IsNavigationTarget always returns true, Prism keeps one instance for every request
    /// to this view, so Id persists between navigations and is overwritten each time.
    /// </summary>
    public class AudioInputViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>
        /// Assigned from outside through IRegionManagerAware; Navigate dereferences it, so it must
        /// be set before the first button press or OnNavigatedTo.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Shared by the select button, Navigate and VisibilityNotAnalog; it starts at Emb1, and
        /// any change to it re-evaluates that visibility.
        /// </summary>
        private IReactiveProperty<AudioInputId>       Id       { get; } = new ReactivePropertySlim<AudioInputId>(AudioInputId.Emb1);
        /// <summary>
        /// Written only for Emb1 (FS1) and Emb2 (FS2); it is sent as the "id" parameter, which the
        /// demux page casts back to ProcessorLines.
        /// </summary>
        private IReactiveProperty<ProcessorLines>     Line     { get; } = new ReactivePropertySlim<ProcessorLines>();
        private IReactiveProperty<AudioCategory>      Category { get; } = new ReactivePropertySlim<AudioCategory>();

        public AudioInputViewModel()
        {
            // 選択ボタン
            this.SelectButton = new StatefulButtonViewModel<AudioInputId>(this.Id, this.Navigate);

            // Kept as a property so it can be combined with Id below; the true argument pushes the
            // current value at once, so the combination can emit without waiting for a status
            // change.
            var sOption = this.StatusModel.Common.UnitStatus
                              .ObserveProperty(m => m.SlotBOption, true)
                              .ToReadOnlyReactivePropertySlim()
                              .AddTo(this.Disposable);

            // EMBEDDED2 の可視
            this.IsVisibilityEmb2 =
                this.StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode, true)
                    .Select(val =>
                            {
                                // Only Lut3D hides the second embedded input; every other system
                                // mode shows it.
                                if (val == SystemMode.Lut3D) { return false; }
                                return true;
                            })
                    .ToReadOnlyReactivePropertySlim(false)
                    .AddTo(this.Disposable);

            // OPT B の可視
            this.VisibilityOptionB =
                this.StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption, true)
                    .Select(val =>
                            {
                                // AesUbl or Analog gives Visible, and any other slot B option
                                // gives Collapsed; these are the same two options for which
                                // Navigate opens a page for OptB.
                                switch (val)
                                {
                                case SlotBOption.AesUbl:
                                case SlotBOption.Analog: return Visibility.Visible;
                                default:                   return Visibility.Collapsed;
                                }
                            })
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

            // Not Analogの可視
            this.VisibilityNotAnalog =
                sOption.CombineLatest(this.Id,
                                      (opt, analog) =>
                                      {
                                          // Collapsed only when both conditions hold: slot B
                                          // carries the Analog option and OptB is the selected id.
                                          // For example, Analog with Aes selected stays Visible,
                                          // and AesUbl with OptB selected stays Visible.
                                          if (opt != SlotBOption.Analog) { return Visibility.Visible; }
                                          if (this.Id.Value != AudioInputId.OptB) { return Visibility.Visible; }
                                          return Visibility.Collapsed;
                                      })
                       .ToReadOnlyReactivePropertySlim()
                       .AddTo(this.Disposable);

            // Mirrors the unit's slot B name for display and follows later status changes.
            this.SlotBName =
                this.StatusModel.Common.UnitStatus
                    .ObserveProperty(m => m.SlotBName, true)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);
        }

        public IReadOnlyReactiveProperty<bool> IsVisibilityEmb2 { get; }
        public IReadOnlyReactiveProperty<Visibility> VisibilityOptionB { get; }
        public IReadOnlyReactiveProperty<Visibility> VisibilityNotAnalog { get; }

        public StatefulButtonViewModel<AudioInputId> SelectButton { get; }

        public IReadOnlyReactiveProperty<string> SlotBName { get; }

        #region Navigate

        /// <summary>
        /// Writes Id before touching the regions, so the selection and the visibility flags follow
        /// even for OptC, which opens nothing.
        /// </summary>
        private void Navigate(AudioInputId index)
        {
            this.Id.Value = index;

            switch (index)
            {
            case AudioInputId.Emb1:
                this.Line.Value = ProcessorLines.FS1;
                // The demux page is keyed by processor line rather than by category; a request
                // with the line it already shows reuses that page.
                this.RegionManager.RequestNavigate("ContentRegion", nameof(Views.EmbeddedAudioDemuxView), new NavigationParameters
                {
                    { "id", this.Line.Value },
                });
                this.RegionManager.RequestNavigate("PolarityRegion", nameof(Views.PolarityView), new NavigationParameters
                {
                    { "category", AudioCategory.Embedded1 },
                });
                break;

            case AudioInputId.Emb2:
                this.Line.Value = ProcessorLines.FS2;
                this.RegionManager.RequestNavigate("ContentRegion", nameof(Views.EmbeddedAudioDemuxView), new NavigationParameters
                {
                    { "id", this.Line.Value },
                });
                this.RegionManager.RequestNavigate("PolarityRegion", nameof(Views.PolarityView), new NavigationParameters
                {
                    { "category", AudioCategory.Embedded2 },
                });
                break;

            case AudioInputId.Aes:
                // AES uses the same AesSettingView as the slot B AES case; only the category
                // parameter tells the two apart.
                this.RegionManager.RequestNavigate("ContentRegion", nameof(Views.AesSettingView), new NavigationParameters
                {
                    { "category", AudioCategory.Aes },
                });
                this.RegionManager.RequestNavigate("PolarityRegion", nameof(Views.PolarityView), new NavigationParameters
                {
                    { "category", AudioCategory.Aes },
                });
                break;

            case AudioInputId.OptB:
                // The slot B option is read at call time, not from the observed property; with any
                // option other than AesUbl or Analog, both regions keep their previous pages.
                if (this.StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.AesUbl)
                {
                    this.RegionManager.RequestNavigate("ContentRegion", nameof(Views.AesSettingView), new NavigationParameters
                    {
                        { "category", AudioCategory.OptAes },
                    });

                    this.RegionManager.RequestNavigate("PolarityRegion", nameof(Views.PolarityView), new NavigationParameters
                    {
                        { "category", AudioCategory.OptAes },
                    });
                }
                else if (this.StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.Analog)
                {
                    // Only the content region changes for the analog card, so the polarity region
                    // keeps whatever page it showed before.
                    this.RegionManager.RequestNavigate("ContentRegion", nameof(Views.AnalogInputView));
                }
                break;

            case AudioInputId.OptC:
                // No page is opened for OptC; neither region changes.
                break;

            default:
                // Reached only for an id outside the five listed values, such as an integer cast
                // to AudioInputId.
                throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }

        /// <summary>
        /// Maps the "selectId" navigation parameter to an input id: "2" gives Aes, while a missing
        /// parameter, a non-string value or any other string such as "5" falls back to Emb1.
        /// </summary>
        private AudioInputId GetId(object val)
        {
            // Page 切替は、数値渡し
            if (val is string str)
            {
                switch (str)
                {
                case "0": return AudioInputId.Emb1;
                case "1": return AudioInputId.Emb2;
                case "2": return AudioInputId.Aes;
                case "3": return AudioInputId.OptB;
                // OptC can be returned here; Navigate opens no page for it and leaves both
                // regions as they are.
                case "4": return AudioInputId.OptC;
                }
            }

            return AudioInputId.Emb1;
        }

        #endregion

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Id is written here and then again inside Navigate with the same value; a missing
            // selectId still opens Emb1.
            this.Id.Value = this.GetId(navigationContext.Parameters["selectId"]);
            this.Navigate(this.Id.Value);
        }

        /// <summary>
        /// Returning true makes Prism reuse this single instance for every navigation to the view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
