/*
 * Builds the editing state for one block of four remap channels. It creates a header label and a
 * channel combo box for each of the four channels, and each combo box is bound both ways to that
 * channel's Ch setting. An enable flag comes from the AES terminal direction and an optional extra
 * signal. It also watches every audio source in the AudioSourceModel, and when one changes it
 * relabels the four combo items that belong to that source in all four combo boxes.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Remap;
using FenveLia.TORRIZA.Enums.Audio;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.SourceSelect;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Audio.Remap.ViewModels
{
    public class RemapItemContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// With no terminal and no option, ControlEnabled is constantly true.
        /// </summary>
        public RemapItemContentViewModel(List<RemapItemModel> model, IEnumerable<ComboBoxItemViewModel<SingleChannel>> collection, AudioSourceModel source) : 
            this(model, null, null, collection, source)
        { }

        public RemapItemContentViewModel(List<RemapItemModel> model, AesTerminalModel terminal, IEnumerable<ComboBoxItemViewModel<SingleChannel>> collection, AudioSourceModel source) :
            this(model, terminal, null, collection, source)
        { }

        /// <summary>
        /// model must hold at least four items, since indices 0 to 3 are read. Source n is taken to
        /// own items 4n to 4n+3 of collection and of each combo box's item list.
        /// </summary>
        public RemapItemContentViewModel(List<RemapItemModel> model, AesTerminalModel terminal, IObservable<bool> option, IEnumerable<ComboBoxItemViewModel<SingleChannel>> collection, AudioSourceModel source)
        {
            // With no terminal this is a fixed true. Otherwise it starts from the current
            // TerminalIO and is true only while the terminal is set to Input.
            var checkInt = terminal == null
                ? new ReactivePropertySlim<bool>(true).ToReadOnlyReactivePropertySlim()
                : terminal.ObserveProperty(m => m.TerminalIO, true).Select(v => v == AesTerminalIO.Input).ToReadOnlyReactivePropertySlim();

            // The format pads the number to width two, so channel 3 gives "Ch. 3" and channel 12
            // gives "Ch.12".
            Header = Enumerable.Range(0, 4).Select(
                        i => new ReactivePropertySlim<string>(
                                string.Format("Ch.{0,2}", model[i].ChannelNum))).ToList<IReactiveProperty<string>>();
            // Both branches build Property the same way and differ only in how ControlEnabled is
            // derived.
            if (option == null)
            {
                ControlEnabled = checkInt.ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);
                Property = Enumerable.Range(0, 4).Select(
                                                i => new ComboBoxViewModel<SingleChannel>(collection, model[i].ToReactivePropertyAsSynchronized(m => m.Ch)
                                                                                                            .AddTo(Disposable))
                                                    ).ToList();
            }
            else
            {
                // The option can enable the controls even when the terminal is an output. For
                // example, a terminal set to output (false) with the option true gives true.
                ControlEnabled = checkInt.CombineLatest(option, (e, o) => o | e).ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);
                Property = Enumerable.Range(0, 4).Select(
                                                i => new ComboBoxViewModel<SingleChannel>(collection, model[i].ToReactivePropertyAsSynchronized(m => m.Ch)
                                                                                                            .AddTo(Disposable))
                                                    ).ToList();
            }
            // Putting each source property in a collection lets ObserveElementProperty report
            // which element changed, and IndexOf turns that element into the source's position.
            var sourceList = new ReactiveCollection<IReactiveProperty<AudioSource>>();
            sourceList.AddRange(source.Sources.Select(val => val.ToReactivePropertyAsSynchronized(m => m.Source)
                                                            .AddTo(Disposable)));
            sourceList.ObserveElementProperty(val => val.Value)
                        .Select(x => new ItemChangedEventArgs<AudioSource>(sourceList.IndexOf(x.Instance), x.Value))
                        .Subscribe((args) =>
                        {
                            // val walks the four combo boxes.
                            Enumerable.Range(0, 4).ForEach(val =>
                            {
                                // value is the item position owned by the changed source, and idx
                                // is its slot within that source. For example, source 2 gives
                                // values 8 to 11, and value 9 has idx 1.
                                Enumerable.Range(args.Index * 4, 4).ForEach((value, idx) =>
                                {
                                    var detail = source.GetSourceDetailedName(args.Value, idx);
                                    var disp = Property[val].ItemSource[value];
                                    var header = collection.ElementAt(value).Display;
                                    // The label becomes the collection entry's Display, a space,
                                    // and the source's detailed name for that slot.
                                    disp.Display = header + " " + detail;
                                });
                            });
                        });
        }

        public List<IReactiveProperty<string>> Header { get; }
        public List<ComboBoxViewModel<SingleChannel>> Property { get; }
        public IReadOnlyReactiveProperty<bool> ControlEnabled { get; }
    }
}
