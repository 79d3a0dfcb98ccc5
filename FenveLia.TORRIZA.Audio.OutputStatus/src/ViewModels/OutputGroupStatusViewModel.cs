/*
 * Shows one group of output audio status for a category and group index taken from navigation
 * parameters. GroupIndex and Category are combined twice: once into the Group label through
 * CreateGroup, and once into four Content slots, each holding a StatusContentViewModel for one
 * entry of the selected group in the shared output model. Changing either value rebuilds the label
 * and all four slots and disposes the replaced view models. A navigation with the same id and
 * category reuses this instance.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Audio.OutputStatus.ViewModels
{
	public class OutputGroupStatusViewModel : ViewModelBase, INavigationAware
	{

		/// <summary>
		/// Static, so it is shared by every instance; the constructor sets it each time, and
		/// CreateGroup reads it for OptAesUblc labels.
		/// </summary>
		static UnitStatusModel Unit;
		IReactiveProperty<int> GroupIndex { get; } = new ReactivePropertySlim<int>(0);
		IReactiveProperty<AudioCategory> Category { get; } = new ReactivePropertySlim<AudioCategory>(AudioCategory.Embedded1);

		/// <summary>
		/// The group is 0-based and width 2 right-aligns numbers, so Embedded1 group 0 gives "Group
		/// 1" and Hdmi group 1 gives "  5 -  8", including the leading space.
		/// </summary>
		static string CreateGroup(AudioCategory category, int group)
		{
			switch (category)
			{
				case AudioCategory.Embedded1:
					return $"Group {group + 1,2}";
				case AudioCategory.Embedded2:
					return $"Group {group + 1,2}";
				case AudioCategory.Hdmi:
					return $" {group * 4 + 1,2} - {group * 4 + 4,2}";
				case AudioCategory.Aes:
					return $" {group * 4 + 1,2} - {group * 4 + 4,2}";
				case AudioCategory.OptAesUblc:
					// The AES option's label depends on the slot it sits in: slot B when
					// SlotBOption is AesUblc, otherwise slot C.
					if (Unit.SlotBOption == SlotBOption.AesUblc)
					{
						return $"Option B {group * 4 + 1,2} - {group * 4 + 4,2}";
					}
					else
					{
						return $"Option C {group * 4 + 1,2} - {group * 4 + 4,2}";
					}
				case AudioCategory.OptAes:
					return $"Option B {group * 4 + 1,2} - {group * 4 + 4,2}";
				case AudioCategory.OptAnalog:
					// The analog option label is fixed at 1 to 4 whatever the group is.
					return $"Option B {1,2} - {4,2}";
				default:
					// Any category not listed above throws here, from inside the Group pipeline.
					throw new ArgumentOutOfRangeException(nameof(category), category, null);
			}
		}

		OutputAudioStatusModel Model { get; }
		public IReadOnlyReactiveProperty<string> Group { get; }
		public List<IReadOnlyReactiveProperty<StatusContentViewModel>> Content { get; } = new List<IReadOnlyReactiveProperty<StatusContentViewModel>>();

		public OutputGroupStatusViewModel()
		{
			// Emits at once for index 0 and Embedded1, giving "Group  1"; that path does not read
			// Unit, which is only set further down.
			Group = GroupIndex.CombineLatest(Category, (index, category) =>
			CreateGroup(category, index)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);


			Model = StatusModel.Common.AudioStatus.Output;

			// Must be set before a label for OptAesUblc is built, since CreateGroup reads Unit.
			Unit = StatusModel.Common.UnitStatus;

			// Slot x reads entry x of the selected group, so Hdmi with index 1 in slot 2 shows
			// Model.Hdmi[1].Group[2].
			var contents = Enumerable.Range(0, 4).Select(x => GroupIndex.CombineLatest(Category,
			(index, category) =>
				{
					// Both Aes and OptAesUblc read Model.Aes; only OptAes reads OptAes,
					// and the analog option ignores the index.
					switch (category)
					{
						case AudioCategory.Embedded1:
							return new StatusContentViewModel(Model.Embedded1[index].Group[x]);
						case AudioCategory.Embedded2:
							return new StatusContentViewModel(Model.Embedded2[index].Group[x]);
						case AudioCategory.Hdmi:
							return new StatusContentViewModel(Model.Hdmi[index].Group[x]);
						case AudioCategory.Aes:
							return new StatusContentViewModel(Model.Aes[index].Group[x]);
						case AudioCategory.OptAesUblc:
							return new StatusContentViewModel(Model.Aes[index].Group[x]);
						case AudioCategory.OptAes:
							return new StatusContentViewModel(Model.OptAes[index].Group[x]);
						case AudioCategory.OptAnalog:
							return new StatusContentViewModel(Model.OptBAnalog.Group[x]);
						default:
							// Categories not listed above fall back to entry x of the first
							// Embedded1 group.
							return new StatusContentViewModel(Model.Embedded1[0].Group[x]);
					}
				}).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable));

			Content.AddRange(contents);
		}



		public void OnNavigatedTo(NavigationContext navigationContext)
		{
			// Each assignment triggers both pipelines, so the new index is first combined with the
			// previous category before the new category is applied.
			GroupIndex.Value = (int)navigationContext.Parameters["id"];
			Category.Value = (AudioCategory)navigationContext.Parameters["category"];
		}

		public bool IsNavigationTarget(NavigationContext navigationContext)
		{
			// Both id and category must match for Prism to reuse this instance.
			return GroupIndex.Value == (int)navigationContext.Parameters["id"] &&
			Category.Value == (AudioCategory)navigationContext.Parameters["category"];
		}

		public void OnNavigatedFrom(NavigationContext navigationContext)
		{

		}
	}
}
