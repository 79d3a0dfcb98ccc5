/*
 * Shows the status of one group of four input audio channels, chosen by a zero-based group index
 * and an audio category. Both values arrive as navigation parameters. Both the Group label and
 * each of the four Content entries are built with CombineLatest over the two reactive properties,
 * so each is recomputed whenever either value changes. Every Content entry takes its slot's data
 * from the shared input audio status model. Views whose parameters differ get separate instances,
 * because IsNavigationTarget matches only on the same id and category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
    public class InputGroupStatusViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Zero-based. It indexes the model's group arrays directly and is shown to the user as
        /// index + 1.
        /// </summary>
        private IReactiveProperty<int> GroupIndex { get; } = new ReactivePropertySlim<int>();

        private IReactiveProperty<AudioCategory> Category { get; } = new ReactivePropertySlim<AudioCategory>();

        private InputAudioStatusModel Model { get; }

        /// <summary>
        /// Always holds exactly four entries, one per channel slot 0..3, filled once in the
        /// constructor. The list never changes afterwards; only each entry's current value is
        /// replaced.
        /// </summary>
        public List<IReadOnlyReactiveProperty<StatusContentViewModel>> Content { get; } =
            new List<IReadOnlyReactiveProperty<StatusContentViewModel>>();

        public InputGroupStatusViewModel()
        {
            Group = Observable.CombineLatest(GroupIndex, Category, (index, category) => CreateGroup(category, index))
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            Model = StatusModel.Common.AudioStatus.Input;
            // The slot number x is captured per entry, so entry x always reads Group[x] of
            // whichever group the current index and category select.
            var result = Enumerable.Range(0, 4)
                .Select(x =>
                    Observable.CombineLatest(GroupIndex, Category, (index, category) =>
                        {
                            switch (category)
                            {
                                case AudioCategory.Embedded1:
                                    return new StatusContentViewModel(Model.Embedded1[index].Group[x]);
                                case AudioCategory.Embedded2:
                                    return new StatusContentViewModel(Model.Embedded2[index].Group[x]);
                                case AudioCategory.Aes:
                                    return new StatusContentViewModel(Model.Aes[index].Group[x]);
                                case AudioCategory.OptAes:
                                    return new StatusContentViewModel(Model.OptAes[index].Group[x]);
                                case AudioCategory.OptAnalog:
                                    // The analog option has a single group, so the index is
                                    // ignored here.
                                    return new StatusContentViewModel(Model.OptBAnalog.Group[x]);
                                default:
                                    // Any category not listed falls back to the first Embedded1
                                    // group.
                                    return new StatusContentViewModel(Model.Embedded1[0].Group[x]);
                            }
                        })
                        .DisposePreviousValue()
                        .ToReadOnlyReactivePropertySlim().AddTo(Disposable))
                .ToList();
            Content.AddRange(result);
        }

        /// <summary>
        /// Builds the header text; the ",2" alignment right-pads numbers to width 2.
        /// </summary>
        private static string CreateGroup(AudioCategory category, int group)
        {
            switch (category)
            {
                case AudioCategory.Embedded1:
                    // Example: group 0 gives "Group  1" and group 11 gives "Group 12".
                    return $"Group {group + 1,2}";
                case AudioCategory.Embedded2:
                    return $"Group {group + 1,2}";
                case AudioCategory.Aes:
                {
                    // Each AES group spans four channels. Group 1 gives start 5 and end 8,
                    // rendered " 5 -  8".
                    var start = 4 * group + 1;
                    var end = 4 * group + 4;
                    return $"{start,2} - {end,2}";
                }
                case AudioCategory.OptAes:
                {
                    var start = 4 * group + 1;
                    var end = 4 * group + 4;
                    return $"Option B {start,2} - {end,2}";
                }
                case AudioCategory.OptAnalog:
                {
                    // The analog option always labels channels 1 to 4, whatever the group index.
                    var start = 1;
                    var end = 4;
                    return $"Option B {start,2} - {end,2}";
                }
                default:
                    // Unlike the content selection, which falls back, an unknown category here
                    // throws.
                    throw new ArgumentOutOfRangeException(nameof(category), category, null);
            }
        }

        public IReadOnlyReactiveProperty<string> Group { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // GroupIndex is set before Category, so one intermediate (new index, old category)
            // combination is evaluated before the final one. The unboxing casts throw if a
            // parameter is missing or has another type.
            GroupIndex.Value = (int)navigationContext.Parameters["id"];
            Category.Value = (AudioCategory)navigationContext.Parameters["category"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true makes Prism reuse this instance; any other id or category pair gets
            // its own view.
            return GroupIndex.Value == (int)navigationContext.Parameters["id"] &&
                   Category.Value == (AudioCategory)navigationContext.Parameters["category"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
