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
    public class EmbeddedAudioDemuxContentViewModel : BindableAndDisposableBase
    {
        public EmbeddedAudioDemuxContentViewModel(Core.Models.Setting.Common.Audio.Input.AudioDemuxModel model,
                                                  Core.Models.Setting.Common.Video.CommonVideoSettingModel vModel,
                                                  Core.Models.Setting.Individual.Video.InputSource.InputSourceSettingModel iModel)
        {
            // Two entries: 0 gives false shown as "Disable", 1 gives true shown as "Enable".
            var alignGroups =
                from val in Enumerable.Range(0, 2)
                select new ComboBoxItemViewModel<bool>
                {
                    Index   = val != 0,
                    Display = val != 0 ? "Enable" : "Disable",
                };
            // Two-way sync with the model, so a selection in the combo box writes GroupAlignment
            // straight back to the demux setting.
            this.GroupAlignment =
                new ComboBoxViewModel<bool>(alignGroups,
                                            model.ToReactivePropertyAsSynchronized(m => m.GroupAlignment)
                                                 .AddTo(this.Disposable));

            // One entry per clock enum value, labelled with its alias, in the order EnumHelper
            // returns.
            var sampleRates =
                from clock in EnumHelper.GetCollection<HdSdiDemuxAudioClock>()
                select new ComboBoxItemViewModel<HdSdiDemuxAudioClock>
                {
                    Index   = clock,
                    Display = clock.GetEnumAlias(),
                };
            this.AudioClock =
                new ComboBoxViewModel<HdSdiDemuxAudioClock>(sampleRates,
                                                            model.ToReactivePropertyAsSynchronized(m => m.AudioClock)
                                                                 .AddTo(this.Disposable));

            var uhdLink =
                vModel.ObserveProperty(m => m.UhdLink, true)
                      .ToReadOnlyReactivePropertySlim()
                      .AddTo(this.Disposable);
            var inputSource =
                iModel.ObserveProperty(m => m.InputSource, true)
                      .ToReadOnlyReactivePropertySlim()
                      .AddTo(this.Disposable);
            var slotAOption =
                FACoreModel.Instance.Parameter
                           .Status.Common.UnitStatus
                           .ObserveProperty(m => m.SlotAOption, true)
                           .ToReadOnlyReactivePropertySlim()
                           .AddTo(this.Disposable);

            // The terminal shown is the input that carries the embedded audio; it updates whenever
            // the UHD link, the input source or the slot A option changes.
            this.SelectedTerminal =
                uhdLink.CombineLatest(inputSource, slotAOption,
                                      (uhd, term, opt) =>
                                      {
                                          switch (uhd)
                                          {
                                          case InputUhdLink.Off:
                                              return GetSourceTitle(term, opt);

                                          // In this mode the B-side pairs fold as 1B/2B to 1B and
                                          // 3B/4B to 3B, and Quad2 folds to Quad1; for example
                                          // Quad4B shows the title of Quad3B.
                                          case InputUhdLink.SquareDividMode:
                                              switch (term)
                                              {
                                              case InputSources.Quad1:
                                                  return GetSourceTitle(term, opt);

                                              case InputSources.Quad2:
                                                  return GetSourceTitle(InputSources.Quad1, opt);

                                              case InputSources.Quad3:
                                                  return GetSourceTitle(term, opt);

                                              case InputSources.Quad1B:
                                                  return GetSourceTitle(term, opt);

                                              case InputSources.Quad2B:
                                                  return GetSourceTitle(InputSources.Quad1B, opt);

                                              case InputSources.Quad3B:
                                                  return GetSourceTitle(term, opt);

                                              case InputSources.Quad4B:
                                                  return GetSourceTitle(InputSources.Quad3B, opt);
                                              }

                                              // Any source not listed, Quad4 for example, shows
                                              // "Unknown" rather than a terminal name.
                                              return "Unknown";

                                          // In this mode every B-side input maps to Quad1B, so all
                                          // four show the same terminal.
                                          case InputUhdLink.SquareQuadMode:
                                              switch (term)
                                              {
                                              case InputSources.Quad1: return GetSourceTitle(term, opt);
                                              case InputSources.Quad2: return GetSourceTitle(InputSources.Quad1, opt);
                                              case InputSources.Quad3: return GetSourceTitle(term, opt);

                                              case InputSources.Quad1B: return GetSourceTitle(InputSources.Quad1B, opt);
                                              case InputSources.Quad2B: return GetSourceTitle(InputSources.Quad1B, opt);
                                              case InputSources.Quad3B: return GetSourceTitle(InputSources.Quad1B, opt);
                                              case InputSources.Quad4B: return GetSourceTitle(InputSources.Quad1B, opt);
                                              }

                                              return "Unknown";

                                          default:
                                              return "Unknown";
                                          }
                                      })
                     .ToReadOnlyReactivePropertySlim()
                     .AddTo(this.Disposable);
        }

        private static string GetSourceTitle(InputSources source, SlotAOption opt)
        {
            switch (source)
            {
            case InputSources.Quad1:
            case InputSources.Quad2:
            case InputSources.Quad3:
                return source.GetEnumAlias();

            case InputSources.Quad1B:
            case InputSources.Quad2B:
            case InputSources.Quad3B:
            case InputSources.Quad4B:
                // With the ExBypass3G card, B-side titles are renamed by text substitution, so
                // "EX3G" becomes "SFP" and "IN" becomes "RX"; an alias without these substrings
                // passes through unchanged.
                if (opt == SlotAOption.ExBypass3G) { return source.GetEnumAlias().Replace("EX3G", "SFP").Replace("IN", "RX"); }
                return source.GetEnumAlias();

            default:
                return source.GetEnumAlias();
            }
        }

        public IReadOnlyReactiveProperty<string> SelectedTerminal { get; }

        public ComboBoxViewModel<bool> GroupAlignment { get; }
        public ComboBoxViewModel<HdSdiDemuxAudioClock> AudioClock { get; }
    }

    public class EmbeddedAudioDemuxViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines?> Index { get; } = new ReactivePropertySlim<ProcessorLines?>();

        public EmbeddedAudioDemuxViewModel()
        {
            // A new content view model is built for each line value; the previous one is not
            // disposed here, and a null Index gives null content.
            this.Content = this.Index
                               .Select(x =>
                                       {
                                           // The same processor line picks the embedded demux
                                           // setting and that line's own video input source, so
                                           // Line1 pairs Embeddeds[Line1] with Individuals[Line1].
                                           if (x.HasValue) { return new EmbeddedAudioDemuxContentViewModel(this.SettingModel.Common.Audio.Input.Embeddeds[x.Value].Demux,
                                                                                                           this.SettingModel.Common.Video,
                                                                                                           this.SettingModel.Individuals[x.Value].Video.InputSource); }

                                           return null;
                                       })
                               .ToReadOnlyReactivePropertySlim()
                               .AddTo(this.Disposable);
        }

        public IReadOnlyReactiveProperty<EmbeddedAudioDemuxContentViewModel> Content { get; }

        /// <summary>
        /// The "id" parameter must be a ProcessorLines; a missing or differently typed value makes
        /// this cast throw.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext) => this.Index.Value = (ProcessorLines)navigationContext.Parameters["id"];

        /// <summary>
        /// Prism reuses this instance only when the line matches, so Emb1 and Emb2 each get their
        /// own view and content instead of sharing one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) =>
            this.Index.Value == (ProcessorLines)navigationContext.Parameters["id"];

        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
