/*
 * Builds the view model for a format-converter settings panel, wiring every option in the
 * constructor. Each combo box and button reads and writes one property of the individual converter
 * setting model, either through a synchronized reactive property or through an observe-and-set
 * pair. Read-only flags derived from the unit's 4K option, its system mode and the processor line
 * decide which choices are offered, enabled or shown. Derived properties are added to Disposable,
 * so disposing the view model ends those bindings.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class FormatConvertSettingContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// The FS1 line is the only one whose standard list reacts to the 4K option and system
        /// mode, and anti-alias and UHD-only flags also depend on it.
        /// </summary>
        public FormatConvertSettingContentViewModel(IndividualConverterSettingModel model, UnitStatusModel option, ProcessorLines line)
        {
            // CONVERT BUTTON
            ConvertMode = new StatefulButtonViewModel<VideoOperateModes>(
                model.ConverterFormat.ObserveProperty(m => m.Mode),
                val => model.ConverterFormat.Mode = val);
            // True only while the convert mode is Operate, and recomputed whenever the model's
            // Mode changes.
            ConverterEnable = ConvertMode.Property.Select(val => val == VideoOperateModes.Operate).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Cached as read-only properties because several derived flags below combine the same
            // two streams, and each new subscriber receives the current value at once.
            var has4KOption = option.ObserveProperty(m => m.Has4KOption).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var systemMode = option.ObserveProperty(m => m.SystemMode).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // FORMAT
            var format = model.ConverterFormat;

            // Base list drops values tagged NotImpl and also drops UHD_60, so UHD_60 can only be
            // offered through the 4K list below.
            var standardCollection = EnumHelper.GetCollection<FormatStandard>()
                .Where(val => !val.GetEnumFilters().Contains("NotImpl"))
                .Where(val => val != FormatStandard.UHD_60)
                .Select(element => new ComboBoxItemViewModel<FormatStandard>() { Index = element, Display = element.GetEnumAlias() })
                .ToArray();
            // Same filter without the UHD_60 exclusion. Both lists are arrays so the same item
            // instances are reused each time the collection is swapped.
            var standardWith4KCollection = EnumHelper.GetCollection<FormatStandard>()
                .Where(val => !val.GetEnumFilters().Contains("NotImpl"))
                .Select(element => new ComboBoxItemViewModel<FormatStandard>() { Index = element, Display = element.GetEnumAlias() })
                .ToArray();

            this.Standard = new ComboBoxViewModel<FormatStandard>(
                standardCollection,
                format.ToReactivePropertyAsSynchronized(m => m.Standard).AddTo(Disposable));

            // Runs once both streams have a value and again on every change, so Standard must
            // already exist here. The second tuple element holds the SystemMode value, despite its
            // name.
            has4KOption.CombineLatest(systemMode, (hasUhd, isDualHd) => (hasUhd, isDualHd)).Subscribe(val =>
            {
                if (line == ProcessorLines.FS1)
                {
                    // For example, Has4KOption true with SystemMode Hdx2 gives false, which
                    // selects the list without UHD_60. Only Has4KOption true and a mode other than
                    // Hdx2 selects the 4K list.
                    var isStandardSelectable = val.hasUhd && (val.isDualHd != SystemMode.Hdx2);
                    this.Standard.ChangeCollection(isStandardSelectable ? standardWith4KCollection : standardCollection);
                }
            });

            var frameRate = EnumHelper.GetCollection<FormatFrameRate>()
                .Where(val => !val.GetEnumFilters().Contains("NotImpl"))
                .Select(element => new ComboBoxItemViewModel<FormatFrameRate>() { Index = element, Display = element.GetEnumAlias() });
            this.FrameRate = new ComboBoxViewModel<FormatFrameRate>(
                frameRate,
                format.ToReactivePropertyAsSynchronized(m => m.FrameRate).AddTo(Disposable));

            // NONE is excluded, so the user cannot pick it from this list.
            var division = EnumHelper.GetCollection<FormatDivision>()
                .Where(val => !val.GetEnumFilters().Contains("NotImpl"))
                .Where(val => val != FormatDivision.NONE)
                .Select(element => new ComboBoxItemViewModel<FormatDivision>() { Index = element, Display = element.GetEnumAlias() });
            // Division can be edited only while the converter is in Operate and the unit has the
            // 4K option. Either one being false disables it.
            this.DivisionEnable = ConverterEnable.CombineLatest(has4KOption, (e1, e2) => e1 && e2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            this.Division = new ComboBoxViewModel<FormatDivision>(
                division,
                format.ToReactivePropertyAsSynchronized(m => m.Division).AddTo(Disposable));

            // Default is excluded from the choices in the same way as NONE above.
            var structure = EnumHelper.GetCollection<FormatMappingStructure>()
                .Where(val => !val.GetEnumFilters().Contains("NotImpl"))
                .Where(val => val != FormatMappingStructure.Default)
                .Select(element => new ComboBoxItemViewModel<FormatMappingStructure>() { Index = element, Display = element.GetEnumAlias() });
            this.MappingStructure = new ComboBoxViewModel<FormatMappingStructure>(
                structure,
                format.ToReactivePropertyAsSynchronized(m => m.MappingStructure).AddTo(Disposable));

            var horizontal = EnumHelper.GetCollection<FormatHorizontalSize>()
                .Where(val => !val.GetEnumFilters().Contains("NotImpl"))
                .Select(element => new ComboBoxItemViewModel<FormatHorizontalSize>() { Index = element, Display = element.GetEnumAlias() });
            this.HorizontalSize = new ComboBoxViewModel<FormatHorizontalSize>(
                horizontal,
                format.ToReactivePropertyAsSynchronized(m => m.HorizontalSize).AddTo(Disposable));

            // IMAGE_IMPROVE
            var improve = model.ImageImprove;

            // 動き検出
            var motionSense = EnumHelper.GetCollection<MotionSense>()
                .Select(element => new ComboBoxItemViewModel<MotionSense>() { Index = element, Display = element.GetEnumAlias() });
            // Unlike the format lists, no NotImpl filter is applied, so every MotionSense value is
            // offered.
            this.MotionSense = new ComboBoxViewModel<MotionSense>(
                motionSense,
                improve.ToReactivePropertyAsSynchronized(m => m.MotionSense).AddTo(Disposable));

            // エイリアス低減
            var antiAlias = improve.AntiAlias;
            // Materialized once so the horizontal and vertical combo boxes share the same item
            // list.
            var antiAliasCollection = EnumHelper.GetCollection<AntiAlias>()
                .Select(element => new ComboBoxItemViewModel<AntiAlias>() { Index = element, Display = element.GetEnumAlias() })
                .ToList();
            // On FS1 this is always true. On other lines it is true only while the system mode is
            // Hdx2.
            this.CanControlAntiAlias = systemMode.Select(sm => line == ProcessorLines.FS1 || sm == SystemMode.Hdx2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // エイリアス低減(水平)
            this.AntiAliasH = new ComboBoxViewModel<AntiAlias>(
                antiAliasCollection,
                antiAlias.ToReactivePropertyAsSynchronized(m => m.Horizontal).AddTo(Disposable));

            // エイリアス低減(垂直)
            this.AntiAliasV = new ComboBoxViewModel<AntiAlias>(
                antiAliasCollection,
                antiAlias.ToReactivePropertyAsSynchronized(m => m.Vertical).AddTo(Disposable));

            // UHD-SDP 変換

            this.ShowUhdOnlyFunction = systemMode.CombineLatest(has4KOption, (mode, opt) => (mode == SystemMode.Hdx2 || !opt) ? Visibility.Collapsed :
                    (line == ProcessorLines.FS1 ? Visibility.Visible : Visibility.Collapsed))
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // 変換先
            this.ConvSource = new StatefulButtonViewModel<ConverterSource>(
                model.ObserveProperty(m => m.ConvSource),
                val => model.ConvSource = val);

        }

        public IReadOnlyReactiveProperty<bool> CanControlAntiAlias { get; }
        /// <summary>
        /// Visible only when the line is FS1, the 4K option is present and the system mode is not
        /// Hdx2. For example, FS1 with the 4K option in Hdx2 mode gives Collapsed.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> ShowUhdOnlyFunction { get; }

        /// <summary>
        /// Reflects the model's ConverterFormat Mode and writes a pressed value straight back to
        /// it, which in turn updates ConverterEnable.
        /// </summary>
        public StatefulButtonViewModel<VideoOperateModes> ConvertMode { get; }

        // Converter の有効状態
        public IReadOnlyReactiveProperty<bool> ConverterEnable { get; }

        // Division の有効状態
        public IReadOnlyReactiveProperty<bool> DivisionEnable { get; }

        // 出力フォーマット
        public ComboBoxViewModel<FormatStandard> Standard { get; }
        /// <summary>
        /// Each of these combo boxes is kept in sync both ways with the same-named property of
        /// ConverterFormat.
        /// </summary>
        public ComboBoxViewModel<FormatHorizontalSize> HorizontalSize { get; }
        public ComboBoxViewModel<FormatMappingStructure> MappingStructure { get; }
        public ComboBoxViewModel<FormatDivision> Division { get; }
        public ComboBoxViewModel<FormatFrameRate> FrameRate { get; }

        // 画質改善
        public ComboBoxViewModel<MotionSense> MotionSense { get; }
        /// <summary>
        /// Horizontal and vertical share one item list but bind to separate properties of the
        /// model's AntiAlias settings.
        /// </summary>
        public ComboBoxViewModel<AntiAlias> AntiAliasH { get; }
        public ComboBoxViewModel<AntiAlias> AntiAliasV { get; }
        public AdvancedAntiAliasViewModel AdvancedAntiH { get; }
        public AdvancedAntiAliasViewModel AdvancedAntiV { get; }
        /// <summary>
        /// Follows the model's ConvSource and assigns the chosen value back to it.
        /// </summary>
        public StatefulButtonViewModel<ConverterSource> ConvSource { get; }

    }
}
