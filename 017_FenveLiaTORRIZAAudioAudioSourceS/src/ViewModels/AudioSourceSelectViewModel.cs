using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.SourceSelect;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Core.Behaviors;

namespace FenveLia.TORRIZA.Audio.AudioSourceSelect.ViewModels
{
    public class AudioSourceSelectViewModel:
        ViewModelBase, IRegionManagerAware
    {
        /// <summary>
        /// Builds one combo box per source model. The first half of the models forms the upper
        /// group and the second half the lower group, with offered items following slot B and the
        /// video mode.
        /// </summary>
        public AudioSourceSelectViewModel()
        {
            // ObserveProperty pushes the current value first, so each CombineLatest below fires
            // once right away and again on every change of either input.
            ReadOnlyReactivePropertySlim<SlotBOption> activeSlotB =
                StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            ReadOnlyReactivePropertySlim<bool> isHdMode =
                StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode)
                .Select(val => val == SystemMode.Hd)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            var sourceModels = SettingModel.Common.Audio.Source.Sources;

            // This is a lazy query, so every enumeration builds new item instances. Selections are
            // therefore matched by Index, never by reference.
            var upperSourceCollection = EnumHelper.GetCollection<AudioSource>()
                .Where(value => !EnumHelper.GetEnumFilters(value).Contains("NotImpl"))
                .Select(value => new ComboBoxItemViewModel<AudioSource>
                {
                    Index = value,
                    Display = EnumHelper.GetEnumAlias(value),
                });

            // Each group gets Count / 2 models: 16 models give upper 0–7 and lower 8–15. With an
            // odd count the last model gets no combo box.
            var divider = sourceModels.Count / 2;

            Action<ValueTuple<SlotBOption, bool>> execUpper;
            execUpper = tuple =>
            {
                // HD mode drops the sources rejected by ExcludeFs2.
                var itemSource = tuple.Item2 ? 
                    upperSourceCollection.Where(v => ExcludeFs2(v.Index)) :
                    upperSourceCollection.Select(v => v);
                // The filters return true for sources that stay offered.
                var newCollection = itemSource.Where(v => ExcludeOption(tuple.Item1, v.Index));
                UpperSources.ForEach(item =>
                {
                    // Read before Clear so the previous source can be found again in the rebuilt
                    // list.
                    var current = item.CurrentItem.Value.Index;
                    item.ItemSource.Clear();
                    item.ItemSource.AddRange(newCollection);
                    // Points the selection at the new instance of the same source; when that
                    // source is no longer offered, CurrentItem is not reassigned.
                    var newItem = item.ItemSource.FirstOrDefault(elm => elm.Index.Equals(current));
                    if (newItem != null)
                        item.CurrentItem.Value = newItem;
                });
                // Re-raises Source on every model, lower half included, so bindings re-read the
                // values after the lists changed.
                sourceModels.ForEach(item => item.RaiseSourcePropertyChanged());
            };

            // Starts with the unfiltered list; the first CombineLatest push narrows it.
            UpperSources = Enumerable.Range(0, divider)
            .Select(i =>
            {
                return new ComboBoxViewModel<AudioSource>(
                    upperSourceCollection,
                    sourceModels[i].ToReactivePropertyAsSynchronized(m => m.Source).AddTo(Disposable));
            }).ToList();

            // Must follow the UpperSources assignment, because the first push runs execUpper
            // synchronously and iterates UpperSources.
            activeSlotB.CombineLatest(isHdMode,
            (slot, mode) => { return (slot, mode); })
            .Subscribe(execUpper);

            // Sources tagged Upper are offered only to the upper group.
            var lowerSourceCollection = EnumHelper.GetCollection<AudioSource>()
                .Where(value => !EnumHelper.GetEnumFilters(value).Contains("NotImpl"))
                .Where(value => !EnumHelper.GetEnumFilters(value).Contains("Upper"))
                .Select(value => new ComboBoxItemViewModel<AudioSource>
                {
                    Index = value,
                    Display = EnumHelper.GetEnumAlias(value),
                });

            Action<ValueTuple<SlotBOption, bool>> execLower;
            execLower = tuple =>
            {
                var itemSource = tuple.Item2 ? lowerSourceCollection.Where(v => ExcludeFs2(v.Index)) :
                    lowerSourceCollection.Select(v => v);
                var newCollection = itemSource.Where(v => ExcludeOption(tuple.Item1, v.Index));
                LowerSources.ForEach(item =>
                {
                    var current = item.CurrentItem.Value.Index;
                    item.ItemSource.Clear();
                    item.ItemSource.AddRange(newCollection);
                    var newItem = item.ItemSource.FirstOrDefault(elm => elm.Index.Equals(current));
                    if (newItem != null)
                        item.CurrentItem.Value = newItem;
                });
                sourceModels.ForEach(item => item.RaiseSourcePropertyChanged());
            };

            // Takes the models from divider up to 2 × divider − 1.
            LowerSources = Enumerable.Range(divider, divider)
            .Select(i =>
            {
                return new ComboBoxViewModel<AudioSource>(
                    lowerSourceCollection,
                    sourceModels[i].ToReactivePropertyAsSynchronized(m => m.Source).AddTo(Disposable));
            }).ToList();

            // Same ordering rule as the upper group: LowerSources must exist first.
            activeSlotB.CombineLatest(isHdMode,
            (slot, mode) => { return (slot, mode); })
            .Subscribe(execLower);
        }

        public IRegionManager RegionManager { get; set; } = null;


        #region Filter

        /// <summary>
        /// Called only in HD mode; it returns false for the four sources listed below.
        /// </summary>
        static bool ExcludeFs2(AudioSource source)
        {
            if (source == AudioSource.Lb1)
                return false;
            if (source == AudioSource.Lb2)
                 return false;

            if (source == AudioSource.AudioSync1)
                return false;

            if (source == AudioSource.AudioSync2)
                return false;
            return true;
        }
        /// <summary>
        /// With OptM every source passes; otherwise MadiFL1 to MadiFL16 are removed.
        /// </summary>
        static bool ExcludeOptionMadi(SlotBOption slot, AudioSource source)
        {
            if (slot == SlotBOption.OptM)
                return true;
            if (source == AudioSource.MadiFL1)
                return false;
            if (source == AudioSource.MadiFL2)
                return false;
            if (source == AudioSource.MadiFL3)
                return false;
            if (source == AudioSource.MadiFL4)
                return false;
            if (source == AudioSource.MadiFL5)
                return false;
            if (source == AudioSource.MadiFL6)
                return false;
            if (source == AudioSource.MadiFL7)
                return false;
            if (source == AudioSource.MadiFL8)
                return false;
            if (source == AudioSource.MadiFL9)
                return false;
            if (source == AudioSource.MadiFL10)
                return false;
            if (source == AudioSource.MadiFL11)
                return false;
            if (source == AudioSource.MadiFL12)
                return false;
            if (source == AudioSource.MadiFL13)
                return false;
            if (source == AudioSource.MadiFL14)
                return false;
            if (source == AudioSource.MadiFL15)
                return false;
            if (source == AudioSource.MadiFL16)
                return false;
            return true;
        }
        /// <summary>
        /// DanteFL1 to DanteFL8 pass only with OptD.
        /// </summary>
        static bool ExcludeOptionDante(SlotBOption slot, AudioSource source)
        {
            if (slot == SlotBOption.OptD)
                return true;
            if (source == AudioSource.DanteFL1)
                return false;
            if (source == AudioSource.DanteFL2)
                return false;
            if (source == AudioSource.DanteFL3)
                return false;
            if (source == AudioSource.DanteFL4)
                return false;
            if (source == AudioSource.DanteFL5)
                return false;
            if (source == AudioSource.DanteFL6)
                return false;
            if (source == AudioSource.DanteFL7)
                return false;
            if (source == AudioSource.DanteFL8)
                return false;
            return true;
        }
        /// <summary>
        /// A source passes only if both card filters keep it and the switch below does not reject
        /// it.
        /// </summary>
        static bool ExcludeOption(SlotBOption slot, AudioSource source)
        {
            if (ExcludeOptionMadi(slot, source) == false)
                return false;
            if (ExcludeOptionDante(slot, source) == false)
                return false;
            // Asi1 and Asi2 stay only under Opt32G, and Tdm32G1_16 only under OptAe. Any other
            // option, including values reaching default, removes all three.
            switch (slot)
            {
                case SlotBOption.Opt32G:
                    if (source == AudioSource.Tdm32G1_16)
                        return false;
                    break;
                case SlotBOption.OptAe:
                    if (source == AudioSource.Asi1)
                        return false;
                    if (source == AudioSource.Asi2)
                        return false;
                    break;
                case SlotBOption.OptM:
                    if (source == AudioSource.Asi1)
                        return false;
                    if (source == AudioSource.Asi2)
                        return false;
                    if (source == AudioSource.Tdm32G1_16)
                        return false;
                    break;
                case SlotBOption.OptD:
                    if (source == AudioSource.Asi1)
                        return false;
                    if (source == AudioSource.Asi2)
                        return false;
                    if (source == AudioSource.Tdm32G1_16)
                        return false;
                    break;
                default:
                    if (source == AudioSource.Asi1)
                        return false;
                    if (source == AudioSource.Asi2)
                        return false;
                    if (source == AudioSource.Tdm32G1_16)
                        return false;
                    break;
            }
            return true;
        }
        #endregion

        #region SelectorProperty

        public List<ComboBoxViewModel<AudioSource>> UpperSources { get; }
        public List<ComboBoxViewModel<AudioSource>> LowerSources { get; }
        #endregion

    }
}
