/*
 * Builds the editable view of one GPI output port: a header, a polarity button, a first-choice
 * list of output functions, and a second-choice list whose items depend on that choice. Polarity,
 * Level1 and Level2 all read from the model and write back to it, so UI changes go straight into
 * the settings. A read-only copy of Level1 decides whether Level2 is enabled and which of five
 * prebuilt lists it shows. The event-tally list tracks event names as events are renamed.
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
    public class GpiOutputContentViewModel : BindableAndDisposableBase
    {
        public IReactiveProperty<string> Header { get; }
        public StatefulButtonViewModel<GpiInvert> Polarity { get; }
        public ComboBoxViewModel<GpiOutputFunction> Level1 { get; }
        public IReadOnlyReactiveProperty<bool> Level2Selectable { get; }
        public ComboBoxViewModel<int> Level2 { get; }

        public GpiOutputContentViewModel(GpiOutputModel model, EventMemoryModel events)
        {
            // As on the input page, the port number is padded to two characters.
            Header = new ReactivePropertySlim<string>($"Port {model.Port,2}");

            // The button receives the current Invert at once, followed by later changes, and
            // writes a new value straight back to the model.
            Polarity = new StatefulButtonViewModel<GpiInvert>(
                model.ObserveProperty(m => m.Invert, true),
                value => model.Invert = value);

            #region Level1

            {
                // Only functions also listed in GpiIoInclude.Outputs are offered, each labelled by
                // its enum alias.
                var level1Collection = EnumHelper
                    .GetCollection<GpiOutputFunction>()
                    .Where(val => GpiIoInclude.Outputs.Contains(val))
                    .Select(elem => new ComboBoxItemViewModel<GpiOutputFunction>
                    {
                        Index = elem,
                        Display = EnumHelper.GetEnumAlias(elem)
                    });
                Level1 = new ComboBoxViewModel<GpiOutputFunction>
                    (level1Collection, model
                        .ToReactivePropertyAsSynchronized(m => m.Level1)
                        .AddTo(Disposable));
            }

            #endregion

            #region Level2

            {
                // None is only the starting value, because ObserveProperty pushes the real Level1
                // immediately and then each change.
                var disposable = model
                    .ObserveProperty(m => m.Level1, true)
                    .ToReadOnlyReactivePropertySlim(GpiOutputFunction.None)
                    .AddTo(Disposable);

                // Any function other than None enables the second list.
                Level2Selectable = disposable
                    .Select(val => val != GpiOutputFunction.None)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);

                #region Collection

                var noneCollection = Enumerable.Range(0, 1).Select(elem => new ComboBoxItemViewModel<int>
                {
                    Index = elem,
                    Display = "None"
                }).ToArray();
                // In the fixed lists, an item's index is its position in the display array, so the
                // third alarm text carries index 2.
                var alarmCollection = GpiOutputLevel2Display.Alarm
                    .Select((val, index) => new ComboBoxItemViewModel<int>
                    {
                        Index = index,
                        Display = val
                    }).ToArray();
                // Slot 0 is reserved for Default and events occupy 1 to 100, so the tally list has
                // 101 entries.
                var eTallyCollection = Enumerable.Range(0, 101).Select(elem => new ComboBoxItemViewModel<int>
                {
                    Index = elem,
                    Display = ""
                }).ToArray();
                var videoInCollection = GpiOutputLevel2Display.VideoIn
                    .Select((val, index) => new ComboBoxItemViewModel<int>
                    {
                        Index = index,
                        Display = val
                    }).ToArray();
                var audioInCollection = GpiOutputLevel2Display.AudioIn
                    .Select((val, index) => new ComboBoxItemViewModel<int>
                    {
                        Index = index,
                        Display = val
                    }).ToArray();

                eTallyCollection[0].Display = "Default";

                // Each event's name is watched, so renames update in place; the event at position
                // 0 fills eTallyCollection[1].
                events.EventNames
                    .Select(m => m
                        .ObserveProperty(v => v.Name, true)
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(Disposable))
                    .ForEach((item, index) =>
                    {
                        item.Subscribe(val => { eTallyCollection[index + 1].Display = val; });
                    });

                #endregion

                // Level2 starts on the None list until the subscription below runs with the
                // current Level1.
                Level2 = new ComboBoxViewModel<int>
                    (
                        noneCollection,
                        model.ToReactivePropertyAsSynchronized(m => m.Level2)
                    );

                // Subscribing replays the current Level1, so the matching list is set straight
                // away and set again on each change of function.
                disposable.Subscribe(gpi =>
                {
                    switch (gpi)
                    {
                        case GpiOutputFunction.None:
                            Level2.ChangeCollection(noneCollection);
                            break;
                        case GpiOutputFunction.UnitAlarm:
                            Level2.ChangeCollection(alarmCollection);
                            break;
                        case GpiOutputFunction.VideoIn:
                            Level2.ChangeCollection(videoInCollection);
                            break;
                        case GpiOutputFunction.AudioIn:
                            Level2.ChangeCollection(audioInCollection);
                            break;
                        case GpiOutputFunction.EventTally:
                            Level2.ChangeCollection(eTallyCollection);
                            break;
                        // Other Input Function takes no second choice, so the current list is left
                        // as it is.
                        case GpiOutputFunction.OtherInputFunction:
                            break;
                        default:
                            // Any other enum value throws, so each output function offered in
                            // Level1 must be handled by one of the cases above.
                            throw new ArgumentOutOfRangeException(nameof(gpi), gpi, null);
                    }
                });
            }

            #endregion
        }
    }
}
