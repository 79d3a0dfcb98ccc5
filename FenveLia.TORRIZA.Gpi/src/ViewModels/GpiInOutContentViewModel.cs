/*
 * Builds the editing state for one GPI port, picked by index from the model's Inputs, Directions
 * and Outputs lists. Each list entry is bound both ways to a combo box or toggle button. The
 * second-level combo boxes swap their item lists whenever the matching first-level function
 * changes. Event names from the event memory model are copied into the save and load lists as they
 * change. Every subscription that is added to Disposable ends when this object is disposed.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Gpi;
using FenveLia.TORRIZA.Enums.Gpi;
using FenveLia.TORRIZA.Gpi.Constants;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Gpi.ViewModels
{
    public class GpiInOutContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// The same index is used for the Inputs, Directions and Outputs lists, so the three
        /// entries must describe the same port.
        /// </summary>
        public GpiInOutContentViewModel(Fa96Db9Model model, EventMemoryModel events, int index)
        {
            var inputModel = model.Inputs[index];

            // The alignment of 2 right-pads single-digit ports, so port 3 shows as "Port  3" and
            // port 12 as "Port 12".
            Header = new ReactivePropertySlim<string>($"Port {inputModel.Port,2}");

            var directionModel = model.Directions[index];
            // Passing true pushes the current direction at once, so the button and the visibility
            // both start from the stored value rather than a default.
            IoVisibility = directionModel.ObserveProperty(m => m.Direction, true)
                .ToReadOnlyReactivePropertySlim<GpiDirection>()
                .AddTo(Disposable);
            // The button reads its state from IoVisibility and writes clicks straight back to the
            // model, which then raises the change that updates IoVisibility.
            Direction = new StatefulButtonViewModel<GpiDirection>(IoVisibility, value => directionModel.Direction = value);

            #region I/O Settings

            // Only enum values listed in GpiIoInclude.Inputs are offered, each shown by its alias.
            var inputFunctionCollection = EnumHelper.GetCollection<GpiInputFunction>()
                .Where(v => GpiIoInclude.Inputs.Contains(v))
                .Select(elem => new ComboBoxItemViewModel<GpiInputFunction> { Index = elem, Display = elem.GetEnumAlias() });

            InputLevel1 = new ComboBoxViewModel<GpiInputFunction>(inputFunctionCollection, inputModel
                .ToReactivePropertyAsSynchronized(m => m.Level1)
                .AddTo(Disposable));

            // The second-level input box is enabled only while the first-level function is
            // something other than None.
            InputLevel2Selectable = inputModel.ObserveProperty(m => m.Level1, true).Select(m => m != GpiInputFunction.None)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // These lists are indexed by the stored Level2 value. None has the single item 0; save
            // has slots 0 to 99; load has 101 slots because slot 0 is "Default".
            var noneCollection = Enumerable.Range(0, 1).Select(elem => new ComboBoxItemViewModel<int> { Index = elem, Display = "None" }).ToArray();
            var saveCollection = Enumerable.Range(0, 100).Select(elem => new ComboBoxItemViewModel<int> { Index = elem, Display = "" }).ToArray();
            var loadCollection = Enumerable.Range(0, 101).Select(elem => new ComboBoxItemViewModel<int> { Index = elem, Display = "" }).ToArray();
            loadCollection[0].Display = "Default";

            // The event at position idx names save slot idx and load slot idx + 1. For example,
            // event 3's name appears at save index 3 and load index 4, and it is rewritten
            // whenever that name changes.
            events.EventNames.Select(m => m.ObserveProperty(v => v.Name, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable))
                .ForEach((item, idx) =>
                {
                    item.Subscribe(val =>
                    {
                        saveCollection[idx].Display = val;
                        loadCollection[idx + 1].Display = val;
                    });
                });

            // In each of these lists an item's index is its position in the display array, so
            // Level2 is stored as that position.
            var alarmCollection = GpiOutputLevel2Display.Alarm
                .Select((val, idx) => new ComboBoxItemViewModel<int> { Index = idx, Display = val }).ToArray();
            var videoCollection = GpiOutputLevel2Display.VideoIn
                .Select((val, idx) => new ComboBoxItemViewModel<int> { Index = idx, Display = val }).ToArray();
            var audioCollection = GpiOutputLevel2Display.AudioIn
                .Select((val, idx) => new ComboBoxItemViewModel<int> { Index = idx, Display = val }).ToArray();

            // This box starts with the None list; the Level1 subscription below replaces the list
            // right away with the one for the stored function.
            InputLevel2 = new ComboBoxViewModel<int>(noneCollection, inputModel.ToReactivePropertyAsSynchronized(m => m.Level2));

            inputModel.ObserveProperty(m => m.Level1, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable)
                .Subscribe(function =>
                {
                    // Only None, EventSave and EventLoad change the list. The other listed
                    // functions leave whatever list was shown before, so switching from EventLoad
                    // to VideoFreeze keeps the load list. Any value not listed throws.
                    switch (function)
                    {
                        case GpiInputFunction.None:
                            InputLevel2.ChangeCollection(noneCollection);
                            break;
                        case GpiInputFunction.EventSave:
                            InputLevel2.ChangeCollection(saveCollection);
                            break;
                        case GpiInputFunction.EventLoad:
                            InputLevel2.ChangeCollection(loadCollection);
                            break;
                        case GpiInputFunction.VideoFreeze:
                        case GpiInputFunction.SdiBypass:
                        case GpiInputFunction.TimeCode:
                        case GpiInputFunction.InputSourceSlect:
                        case GpiInputFunction.AudioTestSignal:
                        case GpiInputFunction.Other:
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                });

            var outputModel = model.Outputs[index];
            // Polarity works like Direction: the model's Invert value drives the button, and a
            // click writes the new value back to the model.
            Polarity = new StatefulButtonViewModel<GpiInvert>(outputModel.ObserveProperty(m => m.Invert, true), value => outputModel.Invert = value);

            var outputFunctionCollection = EnumHelper.GetCollection<GpiOutputFunction>()
                .Where(v => GpiIoInclude.Outputs.Contains(v))
                .Select(elem => new ComboBoxItemViewModel<GpiOutputFunction> { Index = elem, Display = elem.GetEnumAlias() });

            OutputLevel1 = new ComboBoxViewModel<GpiOutputFunction>(outputFunctionCollection, outputModel
                .ToReactivePropertyAsSynchronized(m => m.Level1)
                .AddTo(Disposable));

            // Output Level2 is enabled by the same rule as input Level2: any function except None.
            OutputLevel2Selectable = outputModel.ObserveProperty(m => m.Level1, true).Select(m => m != GpiOutputFunction.None)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Both Level2 boxes share one None list instance.
            OutputLevel2 = new ComboBoxViewModel<int>(noneCollection, outputModel.ToReactivePropertyAsSynchronized(m => m.Level2));

            // The output target list follows the output function the same way the input one does.
            // Other Input Function keeps the previous list, and an unlisted value throws.
            outputModel.ObserveProperty(m => m.Level1, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable)
                .Subscribe(gpi =>
                {
                    switch (gpi)
                    {
                        case GpiOutputFunction.None:
                            OutputLevel2.ChangeCollection(noneCollection);
                            break;
                        // The alarm, video and audio lists come from fixed display arrays, not
                        // from the event names.
                        case GpiOutputFunction.UnitAlarm:
                            OutputLevel2.ChangeCollection(alarmCollection);
                            break;
                        case GpiOutputFunction.VideoIn:
                            OutputLevel2.ChangeCollection(videoCollection);
                            break;
                        case GpiOutputFunction.AudioIn:
                            OutputLevel2.ChangeCollection(audioCollection);
                            break;
                        case GpiOutputFunction.EventTally:
                            // Event tally uses the load list, so the output target can also be
                            // "Default" at index 0, with event N at index N + 1.
                            OutputLevel2.ChangeCollection(loadCollection);
                            break;
                        case GpiOutputFunction.OtherInputFunction:
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(gpi), gpi, null);
                    }
                });

            #endregion
        }

        public IReactiveProperty<string> Header { get; }
        public StatefulButtonViewModel<GpiDirection> Direction { get; }
        public IReadOnlyReactiveProperty<GpiDirection> IoVisibility { get; }

        public ComboBoxViewModel<GpiInputFunction> InputLevel1 { get; }
        public IReadOnlyReactiveProperty<bool> InputLevel2Selectable { get; }
        public ComboBoxViewModel<int> InputLevel2 { get; }

        public StatefulButtonViewModel<GpiInvert> Polarity { get; }
        public ComboBoxViewModel<GpiOutputFunction> OutputLevel1 { get; }
        public IReadOnlyReactiveProperty<bool> OutputLevel2Selectable { get; }
        public ComboBoxViewModel<int> OutputLevel2 { get; }
    }
}
