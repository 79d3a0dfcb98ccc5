/*
 * Builds the phase status view model: one group control view model each for the Embedded 1 and
 * Embedded 2 phase data in the shared status model, plus a visibility that collapses in 3D-LUT
 * system mode. Everything is created once in the constructor.
 */
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Audio.InputStatus.UserControls;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
    public class PhaseStatusViewModel : ViewModelBase
    {
        public PhaseStatusViewModel()
        {
            var model = StatusModel.Common.AudioStatus.Phase;
            // Fixed at two entries, Embedded 1 first and then Embedded 2. Being a plain List, it
            // raises no change notification if altered later.
            Context = new List<PhaseStatusGroupControlViewModel>
            {
                new PhaseStatusGroupControlViewModel(model.Embedded1, AudioCategory.Embedded1),
                new PhaseStatusGroupControlViewModel(model.Embedded2, AudioCategory.Embedded2),
            };
            // Same 3D-LUT rule as the input status screen: collapsed in that mode, visible
            // otherwise.
            Hidden3DLutMode = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode)
                .Select(val => val == SystemMode.Lut3D ? Visibility.Collapsed : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// Assigned only in the constructor; there is no setter.
        /// </summary>
        public List<PhaseStatusGroupControlViewModel> Context { get; }

        public IReadOnlyReactiveProperty<Visibility> Hidden3DLutMode { get; }
    }
}
