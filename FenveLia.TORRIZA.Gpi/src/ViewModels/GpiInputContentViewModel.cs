/*
 * Builds the editable view of one GPI input port: a header, a first-choice list of input
 * functions, and a second-choice list whose contents follow that first choice. Level1 and Level2
 * are bound both ways to the model, so a pick in either combo box is written straight to the
 * model. A read-only copy of Level1 drives both Level2Selectable and a switch that swaps the
 * Level2 list. The event memory's names are pushed live into the save and load lists.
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
    public class GpiInputContentViewModel : BindableAndDisposableBase
    {
        public IReactiveProperty<string> Header { get; }
        public ComboBoxViewModel<GpiInputFunction> Level1 { get; }
        public IReadOnlyReactiveProperty<bool> Level2Selectable { get; }
        public ComboBoxViewModel<int> Level2 { get; }

        public GpiInputContentViewModel(GpiInputModel model, EventMemoryModel events)
        {
            // The port number is right-aligned in a two-character field, so port 3 reads "Port  3"
            // and port 12 reads "Port 12".
            Header = new ReactivePropertySlim<string>($"Port {model.Port,2}");

            #region Level1

            {
                // Only functions also present in GpiIoInclude.Inputs are offered, and each is
                // shown by its enum alias.
                var level1Collection = EnumHelper
                    .GetCollection<GpiInputFunction>()
                    .Where(val => GpiIoInclude.Inputs.Contains(val))
                    .Select(elem => new ComboBoxItemViewModel<GpiInputFunction>
                    {
                        Index = elem,
                        Display = EnumHelper.GetEnumAlias(elem)
                    });
                Level1 = new ComboBoxViewModel<GpiInputFunction>
                    (level1Collection, model
                        .ToReactivePropertyAsSynchronized(m => m.Level1)
                        .AddTo(Disposable));
            }

            #endregion

            #region Level2

            // None is only the starting value, because ObserveProperty pushes the current Level1
            // at once and then every later change.
            var disposable = model
                .ObserveProperty(m => m.Level1, true)
                .ToReadOnlyReactivePropertySlim(GpiInputFunction.None)
                .AddTo(Disposable);

            // The second list is enabled for every function except None.
            Level2Selectable = disposable
                .Select(val => val != GpiInputFunction.None)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            var noneCollection = Enumerable.Range(0, 1).Select(elem => new ComboBoxItemViewModel<int>
            {
                Index = elem,
                Display = "None"
            }).ToArray();
            // Save targets map one to one onto event positions 0 to 99. The load list puts Default
            // at 0 and shifts each event up by one, which gives it 101 entries.
            var saveCollection = Enumerable.Range(0, 100).Select(elem => new ComboBoxItemViewModel<int>
            {
                Index = elem,
                Display = ""
            }).ToArray();
            var loadCollection = Enumerable.Range(0, 101).Select(elem => new ComboBoxItemViewModel<int>
            {
                Index = elem,
                Display = ""
            }).ToArray();

            loadCollection[0].Display = "Default";

            // Each event name is watched, so a rename updates the matching entries in place; the
            // event at position 3 fills saveCollection[3] and loadCollection[4].
            events.EventNames
                .Select(m => m
                    .ObserveProperty(v => v.Name, true)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable))
                .ForEach((item, index) =>
                {
                    item.Subscribe(val =>
                    {
                        saveCollection[index].Display = val;
                        loadCollection[index + 1].Display = val;
                    });
                });

            Level2 = new ComboBoxViewModel<int>
                (
                    noneCollection,
                    model.ToReactivePropertyAsSynchronized(m => m.Level2)
                );

            // Subscribing replays the current Level1, so the matching list is chosen at once and
            // chosen again on every change.
            disposable.Subscribe(function =>
            {
                switch (function)
                {
                    case GpiInputFunction.None:
                        Level2.ChangeCollection(noneCollection);
                        break;
                    case GpiInputFunction.EventSave:
                        Level2.ChangeCollection(saveCollection);
                        break;
                    case GpiInputFunction.EventLoad:
                        Level2.ChangeCollection(loadCollection);
                        break;
                    // These functions keep whatever list is already showing, and any enum value
                    // not named in a case throws.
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

            #endregion
        }
    }
}
