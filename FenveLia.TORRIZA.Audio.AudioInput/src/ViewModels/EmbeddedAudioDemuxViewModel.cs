/*
 * Builds the embedded audio demux settings page for one processor line.
 * EmbeddedAudioDemuxViewModel receives the line as the "id" navigation parameter. For each new
 * line it creates an EmbeddedAudioDemuxContentViewModel from that line's demux model, the common
 * video settings and that line's input source model. The content view model binds two combo boxes
 * two-way to the demux model. It also derives the title of the terminal feeding the line from the
 * UHD link mode, the selected input source and the slot A option card. Every subscription is added
 * to a Disposable owner, and replaced content is disposed.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Enums.Audio;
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
    /// Owns its subscriptions through Disposable; the parent view model disposes it when content
    /// for another line replaces it.
    /// </summary>
    public class EmbeddedAudioDemuxContentViewModel : BindableAndDisposableBase
    {
        public EmbeddedAudioDemuxContentViewModel(Core.Models.Setting.Common.Audio.Input.AudioDemuxModel model,
                                                  Core.Models.Setting.Common.Video.CommonVideoSettingModel vModel,
                                                  Core.Models.Setting.Individual.Video.InputSource.InputSourceSettingModel iModel)
        {
            // Range(0, 2) yields two items in order: 0 becomes false, shown as "Disable", and 1
            // becomes true, shown as "Enable".
            var alignGroups =
                from val in Enumerable.Range(0, 2)
                select new ComboBoxItemViewModel<bool>
                {
                    Index   = val != 0,
                    Display = val != 0 ? "Enable" : "Disable",
                };
            // ToReactivePropertyAsSynchronized keeps the combo selection and model.GroupAlignment
            // in step both ways, so picking an item writes the model and a model change moves the
            // selection.
            this.GroupAlignment =
                new ComboBoxViewModel<bool>(alignGroups,
                                            model.ToReactivePropertyAsSynchronized(m => m.GroupAlignment)
                                                 .AddTo(this.Disposable));

            // One item for each HdSdiDemuxAudioClock value, in the order EnumHelper returns them,
            // labelled by the value's alias.
            var sampleRates =
                from clock in EnumHelper.GetCollection<HdSdiDemuxAudioClock>()
                select new ComboBoxItemViewModel<HdSdiDemuxAudioClock>
                {
                    Index   = clock,
                    Display = clock.GetEnumAlias(),
                };
            // Bound two-way to model.AudioClock in the same way as GroupAlignment.
            this.AudioClock =
                new ComboBoxViewModel<HdSdiDemuxAudioClock>(sampleRates,
                                                            model.ToReactivePropertyAsSynchronized(m => m.AudioClock)
                                                                 .AddTo(this.Disposable));

            // These three inputs are read-only mirrors pushed with their current values, so the
            // CombineLatest below produces a title as soon as it subscribes.
            var uhdLink =
                vModel.ObserveProperty(m => m.UhdLink, true)
                      .ToReadOnlyReactivePropertySlim()
                      .AddTo(this.Disposable);
            var inputSource =
                iModel.ObserveProperty(m => m.InputSource, true)
                      .ToReadOnlyReactivePropertySlim()
                      .AddTo(this.Disposable);
            // The slot A option comes from the global status instance rather than from a
            // constructor argument.
            var slotAOption =
                FACoreModel.Instance.Parameter
                           .Status.Common.UnitStatus
                           .ObserveProperty(m => m.SlotAOption, true)
                           .ToReadOnlyReactivePropertySlim()
                           .AddTo(this.Disposable);

            // Recomputed whenever the link mode, the input source or the slot A option changes.
            // For example, Dual with SlotA2 gives the title of SlotA1, while Single with SlotA2
            // gives SlotA2's own title.
            this.SelectedTerminal =
                uhdLink.CombineLatest(inputSource, slotAOption,
                                      (uhd, term, opt) =>
                                      {
                                          switch (uhd)
                                          {
                                          case InputUhdLink.Single:
                                              // Single link passes every source through unchanged,
                                              // including sources that the Dual and Quad lists do
                                              // not handle.
                                              return GetSourceTitle(term, opt);

                                          // In this mode the slot A pairs fold as SlotA1/SlotA2 to
                                          // SlotA1 and SlotA3/SlotA4 to SlotA3, and Sdi2 folds to
                                          // Sdi1; for example SlotA4 shows the title of SlotA3.
                                          case InputUhdLink.Dual:
                                              switch (term)
                                              {
                                              case InputSources.Sdi1:
                                                  return GetSourceTitle(term, opt);

                                              case InputSources.Sdi2:
                                                  return GetSourceTitle(InputSources.Sdi1, opt);

                                              case InputSources.Hdmi:
                                                  return GetSourceTitle(term, opt);

                                              case InputSources.SlotA1:
                                                  return GetSourceTitle(term, opt);

                                              case InputSources.SlotA2:
                                                  return GetSourceTitle(InputSources.SlotA1, opt);

                                              case InputSources.SlotA3:
                                                  return GetSourceTitle(term, opt);

                                              case InputSources.SlotA4:
                                                  return GetSourceTitle(InputSources.SlotA3, opt);
                                              }

                                              // Any source not listed shows "Unknown" rather than a
                                              // terminal name.
                                              return "Unknown";

                                          // In this mode every slot A input maps to SlotA1, so all
                                          // four show the same terminal.
                                          case InputUhdLink.Quad:
                                              // Quad folds Sdi2 to Sdi1 and keeps Hdmi as it is,
                                              // like Dual; only the slot A inputs are mapped
                                              // differently.
                                              switch (term)
                                              {
                                              case InputSources.Sdi1: return GetSourceTitle(term, opt);
                                              case InputSources.Sdi2: return GetSourceTitle(InputSources.Sdi1, opt);
                                              case InputSources.Hdmi: return GetSourceTitle(term, opt);

                                              case InputSources.SlotA1: return GetSourceTitle(InputSources.SlotA1, opt);
                                              case InputSources.SlotA2: return GetSourceTitle(InputSources.SlotA1, opt);
                                              case InputSources.SlotA3: return GetSourceTitle(InputSources.SlotA1, opt);
                                              case InputSources.SlotA4: return GetSourceTitle(InputSources.SlotA1, opt);
                                              }

                                              // Sources outside these seven give "Unknown", and so
                                              // does any link mode other than the three handled.
                                              return "Unknown";

                                          default:
                                              return "Unknown";
                                          }
                                      })
                     .ToReadOnlyReactivePropertySlim()
                     .AddTo(this.Disposable);
        }

        /// <summary>
        /// Returns the enum alias of the source, changing it only for the four slot A inputs when
        /// the card is Sfpc4. Both Replace calls are case-sensitive and replace every occurrence,
        /// with EX3G handled before IN.
        /// </summary>
        private static string GetSourceTitle(InputSources source, SlotAOption opt)
        {
            switch (source)
            {
            case InputSources.Sdi1:
            case InputSources.Sdi2:
            case InputSources.Hdmi:
                return source.GetEnumAlias();

            case InputSources.SlotA1:
            case InputSources.SlotA2:
            case InputSources.SlotA3:
            case InputSources.SlotA4:
                // With the Sfpc4 card, slot A titles are renamed by text substitution, so
                // "EX3G" becomes "SFP" and "IN" becomes "RX"; an alias without these substrings
                // passes through unchanged.
                if (opt == SlotAOption.Sfpc4) { return source.GetEnumAlias().Replace("EX3G", "SFP").Replace("IN", "RX"); }
                // Any card other than Sfpc4 keeps the plain alias.
                return source.GetEnumAlias();

            default:
                return source.GetEnumAlias();
            }
        }

        public IReadOnlyReactiveProperty<string> SelectedTerminal { get; }

        public ComboBoxViewModel<bool> GroupAlignment { get; }
        public ComboBoxViewModel<HdSdiDemuxAudioClock> AudioClock { get; }
    }

    /// <summary>
    /// Prism keeps a separate instance for each processor line, because IsNavigationTarget accepts
    /// a request only when its "id" matches the current Index.
    /// </summary>
    public class EmbeddedAudioDemuxViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Null until the first navigation, so Content starts out null as well.
        /// </summary>
        private IReactiveProperty<ProcessorLines?> Index { get; } = new ReactivePropertySlim<ProcessorLines?>();

        public EmbeddedAudioDemuxViewModel()
        {
            // A new content view model is built for each line value; the previous one is
            // disposed, and a null Index gives null content.
            this.Content = this.Index
                               .Select(x =>
                                       {
                                           // The same processor line picks the embedded demux
                                           // setting and that line's own video input source, so
                                           // FS1 pairs Embeddeds[FS1] with Individuals[FS1].
                                           if (x.HasValue) { return new EmbeddedAudioDemuxContentViewModel(this.SettingModel.Common.Audio.Input.Embeddeds[x.Value].Demux,
                                                                                                           this.SettingModel.Common.Video,
                                                                                                           this.SettingModel.Individuals[x.Value].Video.InputSource); }

                                           return null;
                                       })
                               .DisposePreviousValue()
                               .ToReadOnlyReactivePropertySlim()
                               .AddTo(this.Disposable);
        }

        public IReadOnlyReactiveProperty<EmbeddedAudioDemuxContentViewModel> Content { get; }

        /// <summary>
        /// The "id" parameter must be a boxed ProcessorLines; a missing value or another type makes
        /// the cast throw. Setting the same line again does not rebuild Content, because
        /// ReactivePropertySlim skips equal values by default.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext) => this.Index.Value = (ProcessorLines)navigationContext.Parameters["id"];

        /// <summary>
        /// For example, a view showing FS1 answers true for an FS1 request and false for FS2, so
        /// Prism creates a new view for FS2.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) =>
            this.Index.Value == (ProcessorLines)navigationContext.Parameters["id"];

        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
