/*
 * Exposes one group's phase warning and error counts as read-only reactive properties that follow
 * the chosen item model, plus a one-based group title. A design-time subclass points at the first
 * Embedded1 group.
 */
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Collections.Generic;

namespace FenveLia.TORRIZA.Audio.InputStatus.UserControls
{
    public class PhaseStatusItemControlViewModel
    {
        public PhaseStatusItemControlViewModel(List<AudioPhaseStatusItemModel> models, int index)
        {
            // The index is zero-based, so index 0 shows "Group 1".
            this.Title = new ReactivePropertySlim<string>($"Group {index + 1}");
            // models[index] must exist or the indexer throws, and the property follows later
            // changes to that item's Warning.
            this.Warning = models[index].ObserveProperty(m => m.Warning).ToReadOnlyReactivePropertySlim();
            this.Error = models[index].ObserveProperty(m => m.Error).ToReadOnlyReactivePropertySlim();
        }

        public IReadOnlyReactiveProperty<string> Title { get; }

        public IReadOnlyReactiveProperty<int> Warning { get; }

        public IReadOnlyReactiveProperty<int> Error { get; }
    }


    public class PhaseStatusItemControlViewModelDesignTime : PhaseStatusItemControlViewModel
    {
        /// <summary>
        /// Index 0 is the first group of the Embedded1 counts list.
        /// </summary>
        public PhaseStatusItemControlViewModelDesignTime()
            : base(FACoreModel.Instance.Parameter.Status.Common.AudioStatus.Phase.Embedded1.Counts, 0) { }
    }
}
