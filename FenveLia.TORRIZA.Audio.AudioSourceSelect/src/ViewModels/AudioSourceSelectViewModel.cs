/*
 * Builds two groups of audio source selectors over the source models in the settings. The first
 * half of the models feeds UpperSources and the second half feeds LowerSources, and each model's
 * Source stays in two-way sync with its selector. The choices come from the AudioSource enum minus
 * values filtered as not implemented, and the lower group also drops those filtered as upper.
 * Whenever the slot B option or the system mode changes, every selector is re-filtered through
 * ExcludeFs2 and ExcludeOption and keeps its previous choice if that choice is still offered.
 */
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
        public AudioSourceSelectViewModel()
        {
            // Follows the unit's current slot B option, which decides which Madi, Dante and option
            // sources are offered.
            ReadOnlyReactivePropertySlim<SlotBOption> activeSlotB =
                StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // True only while the system mode is Lut3D, which is when the FS2 groups are hidden.
            ReadOnlyReactivePropertySlim<bool> isHdMode =
                StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode)
                .Select(val => val == SystemMode.Lut3D)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            var sourceModels = SettingModel.Common.Audio.Source.Sources;

            // A deferred query, so each enumeration builds new item view models and items from
            // different runs are never the same objects.
            var upperSourceCollection = EnumHelper.GetCollection<AudioSource>()
                .Where(value => !EnumHelper.GetEnumFilters(value).Contains("NotImpl"))
                .Select(value => new ComboBoxItemViewModel<AudioSource>
                {
                    Index = value,
                    Display = EnumHelper.GetEnumAlias(value),
                });

            // Splits the models in half: with 8 models, indices 0 to 3 go upper and 4 to 7 go
            // lower; with an odd count such as 9, index 8 gets no selector.
            var divider = sourceModels.Count / 2;

            Action<ValueTuple<SlotBOption, bool>> execUpper;
            execUpper = tuple =>
            {
                // Lut3D mode drops the sources rejected by ExcludeFs2.
                var itemSource = tuple.Item2 ? 
                    upperSourceCollection.Where(v => ExcludeFs2(v.Index)) :
                    upperSourceCollection.Select(v => v);
                // Keeps only the sources for which ExcludeOption returns true, after the mode
                // filter has run.
                var newCollection = itemSource.Where(v => ExcludeOption(tuple.Item1, v.Index));
                UpperSources.ForEach(item =>
                {
                    // The selection is saved by enum value before clearing, because the refilled
                    // list holds freshly built items that can only be matched by Index.
                    var current = item.CurrentItem.Value.Index;
                    item.ItemSource.Clear();
                    item.ItemSource.AddRange(newCollection);
                    var newItem = item.ItemSource.FirstOrDefault(elm => elm.Index.Equals(current));
                    // If the old source was filtered out, CurrentItem keeps its previous item,
                    // which is no longer in ItemSource.
                    if (newItem != null)
                        item.CurrentItem.Value = newItem;
                });
                // Once the selectors are refilled, every source model, not just the upper half, is
                // asked to raise its source change notification.
                sourceModels.ForEach(item => item.RaiseSourcePropertyChanged());
            };

            // Each selector is bound to the model at the same index through a two-way synchronized
            // property that is disposed with the view model.
            UpperSources = Enumerable.Range(0, divider)
            .Select(i =>
            {
                return new ComboBoxViewModel<AudioSource>(
                    upperSourceCollection,
                    sourceModels[i].ToReactivePropertyAsSynchronized(m => m.Source).AddTo(Disposable));
            }).ToList();

            // CombineLatest fires once both properties have a value and again on each change of
            // either. The subscription is made after UpperSources is assigned because execUpper
            // walks that list.
            activeSlotB.CombineLatest(isHdMode,
            (slot, mode) => { return (slot, mode); })
            .Subscribe(execUpper);

            // Same as the upper list, but values carrying the Upper filter are also left out, so
            // they can only be picked in the upper selectors.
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
                // Mirrors execUpper for the lower selectors, with the same Lut3D and slot
                // filtering and the same restore of each previous choice by enum value.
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

            // Starts at divider and takes divider models, so the lower half never overlaps the
            // upper half.
            LowerSources = Enumerable.Range(divider, divider)
            .Select(i =>
            {
                return new ComboBoxViewModel<AudioSource>(
                    lowerSourceCollection,
                    sourceModels[i].ToReactivePropertyAsSynchronized(m => m.Source).AddTo(Disposable));
            }).ToList();

            // Runs execLower on its own combined subscription, made only after LowerSources
            // exists.
            activeSlotB.CombineLatest(isHdMode,
            (slot, mode) => { return (slot, mode); })
            .Subscribe(execLower);
        }

        /// <summary>
        /// Filled in from outside through the IRegionManagerAware contract and starts as null.
        /// </summary>
        public IRegionManager RegionManager { get; set; } = null;


        #region Filter

        /// <summary>
        /// Called only in Lut3D mode; it returns false for the four FS2 groups listed below.
        /// </summary>
        static bool ExcludeFs2(AudioSource source)
        {
            if (source == AudioSource.Fs2Group01)
                return false;
            if (source == AudioSource.Fs2Group02)
                 return false;

            if (source == AudioSource.Fs2Group03)
                return false;

            if (source == AudioSource.Fs2Group04)
                return false;
            return true;
        }
        /// <summary>
        /// With Madi every source passes; otherwise Madi01 to Madi16 are removed.
        /// </summary>
        static bool ExcludeOptionMadi(SlotBOption slot, AudioSource source)
        {
            // Under the Madi option this check keeps every source and leaves the rest to the other
            // filters.
            if (slot == SlotBOption.Madi)
                return true;
            if (source == AudioSource.Madi01)
                return false;
            if (source == AudioSource.Madi02)
                return false;
            if (source == AudioSource.Madi03)
                return false;
            if (source == AudioSource.Madi04)
                return false;
            if (source == AudioSource.Madi05)
                return false;
            if (source == AudioSource.Madi06)
                return false;
            if (source == AudioSource.Madi07)
                return false;
            if (source == AudioSource.Madi08)
                return false;
            if (source == AudioSource.Madi09)
                return false;
            if (source == AudioSource.Madi10)
                return false;
            if (source == AudioSource.Madi11)
                return false;
            if (source == AudioSource.Madi12)
                return false;
            if (source == AudioSource.Madi13)
                return false;
            if (source == AudioSource.Madi14)
                return false;
            if (source == AudioSource.Madi15)
                return false;
            if (source == AudioSource.Madi16)
                return false;
            return true;
        }
        /// <summary>
        /// Dante01 to Dante08 pass only with Dante.
        /// </summary>
        static bool ExcludeOptionDante(SlotBOption slot, AudioSource source)
        {
            // Likewise, the Dante option lets every source pass this check.
            if (slot == SlotBOption.Dante)
                return true;
            if (source == AudioSource.Dante01)
                return false;
            if (source == AudioSource.Dante02)
                return false;
            if (source == AudioSource.Dante03)
                return false;
            if (source == AudioSource.Dante04)
                return false;
            if (source == AudioSource.Dante05)
                return false;
            if (source == AudioSource.Dante06)
                return false;
            if (source == AudioSource.Dante07)
                return false;
            if (source == AudioSource.Dante08)
                return false;
            return true;
        }
        /// <summary>
        /// Returns true to keep a source. For example, slot Dante with Madi05 fails the Madi check
        /// and is dropped, while slot AesUbl with Option02 passes both checks and the switch and is
        /// kept.
        /// </summary>
        static bool ExcludeOption(SlotBOption slot, AudioSource source)
        {
            if (ExcludeOptionMadi(slot, source) == false)
                return false;
            if (ExcludeOptionDante(slot, source) == false)
                return false;
            // Option01 and Option02 stay only under AesUbl, and Option03 only under Analog. Any
            // other option, including values reaching default, removes all three.
            switch (slot)
            {
                case SlotBOption.AesUbl:
                    if (source == AudioSource.Option03)
                        return false;
                    break;
                case SlotBOption.Analog:
                    if (source == AudioSource.Option01)
                        return false;
                    if (source == AudioSource.Option02)
                        return false;
                    break;
                case SlotBOption.Madi:
                    if (source == AudioSource.Option01)
                        return false;
                    if (source == AudioSource.Option02)
                        return false;
                    if (source == AudioSource.Option03)
                        return false;
                    break;
                case SlotBOption.Dante:
                    if (source == AudioSource.Option01)
                        return false;
                    if (source == AudioSource.Option02)
                        return false;
                    if (source == AudioSource.Option03)
                        return false;
                    break;
                default:
                    if (source == AudioSource.Option01)
                        return false;
                    if (source == AudioSource.Option02)
                        return false;
                    if (source == AudioSource.Option03)
                        return false;
                    break;
            }
            return true;
        }
        #endregion

        #region SelectorProperty

        /// <summary>
        /// One selector per model in the first half of the settings list, refreshed in place when
        /// the slot or mode changes.
        /// </summary>
        public List<ComboBoxViewModel<AudioSource>> UpperSources { get; }
        /// <summary>
        /// One selector per model in the second half, offering only the lower list.
        /// </summary>
        public List<ComboBoxViewModel<AudioSource>> LowerSources { get; }
        #endregion

    }
}
