/*
 * Builds the view model for one audio category's phase status panel. It wires a reset command to
 * the category model and takes the title from the category's enum alias. It also creates four
 * per-group item view models that all read from the same Counts list. A design-time subclass
 * supplies data from the core model singleton.
 */
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using Reactive.Bindings;
using System.Collections.Generic;

namespace FenveLia.TORRIZA.Audio.InputStatus.UserControls
{
    public class PhaseStatusGroupControlViewModel
    {
        /// <summary>
        /// Builds one phase panel fenvelia category: a reset command, the category alias as title,
        /// and four group items.
        /// </summary>
        public PhaseStatusGroupControlViewModel(AudioPhaseStatusComponentModel model, AudioCategory category)
        {
            this.ResetCommand = new ReactiveCommand();
            // Each execution of the command calls the model's CountReset.
            this.ResetCommand.Subscribe(model.CountReset);
            this.Title = new ReactivePropertySlim<string>(EnumHelper.GetEnumAlias(category, 0u));

            // Indices 0 to 3 select entries of model.Counts, so that list must hold at least four
            // items or the list indexer throws.
            this.Contexts = new List<PhaseStatusItemControlViewModel>()
            {
                new PhaseStatusItemControlViewModel(model.Counts, 0),
                new PhaseStatusItemControlViewModel(model.Counts, 1),
                new PhaseStatusItemControlViewModel(model.Counts, 2),
                new PhaseStatusItemControlViewModel(model.Counts, 3),
            };
        }

        public ReactiveCommand ResetCommand { get; }

        public IReadOnlyReactiveProperty<string> Title { get; }

        public List<PhaseStatusItemControlViewModel> Contexts { get; }
    }


    /// <summary>
    /// The parameterless constructor lets the designer bind to the Embedded1 phase model.
    /// </summary>
    public class PhaseStatusGroupControlViewModelDesignTime : PhaseStatusGroupControlViewModel
    {
        public PhaseStatusGroupControlViewModelDesignTime()
            : base(FACoreModel.Instance.Parameter.Status.Common.AudioStatus.Phase.Embedded1, AudioCategory.Embedded1) { }
    }
}
