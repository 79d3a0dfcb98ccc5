/*
 * Wraps one processor line's video settings as five stateful buttons for split mode, area marker
 * display, blink and color, and the test signal. Each button reads its state from an observed
 * model property and writes back through a setter lambda, so the model stays the single holder of
 * the value. A new instance is built whenever the selected line changes.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Status;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class SplitContentViewModel : BindableAndDisposableBase
    {
        public SplitContentViewModel(IndividualVideoSettingModel model, UnitStatusModel status)
        {
            {
                // The settings come from three levels: Split from the color processor model, the
                // marker settings from its AreaMarker child, and the signal from the video model's
                // TestSignal.
                var cp = model.ColorProcessor;
                Split = new StatefulButtonViewModel<SplitMode>(
                    cp.ObserveProperty(m => m.Split), value => cp.Split = value);
                
                var m2 = cp.AreaMarker;
                Display = new StatefulButtonViewModel<MarkerDisplay>(
                    m2.ObserveProperty(m => m.Display), value => m2.Display = value);
                // Blink uses a bool state type where the others use enums, so the button binds
                // straight to the model's flag.
                Blink = new StatefulButtonViewModel<bool>(
                    m2.ObserveProperty(m => m.Blink), value => m2.Blink = value);
                Color = new StatefulButtonViewModel<MarkerColor>(
                    m2.ObserveProperty(m => m.Color), value => m2.Color = value);

                var m3 = model.TestSignal;
                TestSignal = new StatefulButtonViewModel<TestSignal>(
                    m3.ObserveProperty(m => m.Signal), value => m3.Signal = value);
            }
        }

        public StatefulButtonViewModel<TestSignal> TestSignal { get; }
        public StatefulButtonViewModel<SplitMode> Split { get; }
        public StatefulButtonViewModel<MarkerDisplay> Display { get; }
        public StatefulButtonViewModel<bool> Blink { get; }
        public StatefulButtonViewModel<MarkerColor> Color { get; }
    }
}
