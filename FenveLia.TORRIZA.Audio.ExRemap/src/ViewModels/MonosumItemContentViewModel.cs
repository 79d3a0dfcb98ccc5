/*
 * Builds the editable state for one mono-sum slot: a numbered header and two channel pickers that
 * are two-way bound to the model's ChannelL and ChannelR. Both pickers share one option list drawn
 * from SingleChannel. Whenever a source assignment changes, the four options belonging to that
 * source are relabelled, so both pickers show the new names at once. The bindings are added to
 * Disposable and released with the view model.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.ExtRemap;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.SourceSelect;
using FenveLia.TORRIZA.Enums.Audio;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Audio.ExRemap.ViewModels
{
    public class MonosumItemContentViewModel : BindableAndDisposableBase
    {
        #region Constructors
        public MonosumItemContentViewModel(MonosumModel model,
                                           AudioSourceModel source,
                                           int index)

        {
            // The slot number is one-based and right-aligned to a width of two, so index 0 shows "
            // 1" and index 15 shows "16".
            Header = new ReactivePropertySlim<string>($"{index + 1,2}");

            // Channels carrying a "NotImpl" or "Monosum" filter are left out, and the one list
            // instance is handed to both pickers so that any relabelling reaches both.
            var baseCollection = EnumHelper.GetCollection<SingleChannel>()
                                           .Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl"))
                                           .Where(val => !EnumHelper.GetEnumFilters(val).Contains("Monosum"))
                                           .Select(i => new ComboBoxItemViewModel<SingleChannel>
                                           {
                                               Index = i,
                                               Display = EnumHelper.GetEnumAlias(i),
                                           })
                                           .ToList();

            Left = new ComboBoxViewModel<SingleChannel>(
                baseCollection,
                model.ToReactivePropertyAsSynchronized(m => m.ChannelL).AddTo(Disposable));

            Right = new ComboBoxViewModel<SingleChannel>(
                baseCollection,
                model.ToReactivePropertyAsSynchronized(m => m.ChannelR).AddTo(Disposable));

            var sourceList = new ReactiveCollection<IReactiveProperty<AudioSource>>();
            sourceList.AddRange(source.Sources.Select(
                val => val.ToReactivePropertyAsSynchronized(m => m.Source)
                          .AddTo(Disposable)));

            sourceList.ObserveElementProperty(val => val.Value)
                      .Select(x => new ItemChangedEventArgs<AudioSource>(
                                        sourceList.IndexOf(x.Instance),
                                        x.Value))
                      .Subscribe(args =>
                      {
                          // Each source slot owns four consecutive channels: a change at slot 2
                          // rewrites channels 8 to 11 and passes idx 0 to 3 as the position within
                          // that source.
                          Enumerable.Range(args.Index * 4, 4)
                                    .ForEach((value, idx) =>
                                    {
                                        var name = source.GetSourceDetailedName(
                                            args.Value, idx);
                                        var head = EnumHelper.GetEnumAlias((SingleChannel)value);
                                        // The list is indexed by the channel's numeric value, so
                                        // this relies on each option's list position equalling its
                                        // SingleChannel value.
                                        baseCollection[value].Display = $"{head} {name}";
                                    });
                      });
        }
        #endregion

        public IReactiveProperty<string> Header { get; }
        public ComboBoxViewModel<SingleChannel> Left { get; }
        public ComboBoxViewModel<SingleChannel> Right { get; }
    }
}
