/*
 * Builds the view model for one processor line's input source and format-synchronizer settings,
 * reading the shared singleton model. The constructor turns enum values into combo box item lists,
 * leaving out values whose filters contain "NotImpl". It binds each combo box two-way to a setting
 * property, so a pick writes straight to the model and model changes move the pick. Subscriptions
 * on unit status replace list contents when the slot A option, the 4K option or the system mode
 * changes. TerminalAssign derives a label from the current source and UHD link. Properties
 * registered with the composite disposable are released by Dispose.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.InputSource;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Video.SourceSelect.ViewModels
{
    /// <summary>
    /// One instance serves the single ProcessorLines value passed to its constructor.
    /// </summary>
    public class SourceSelectParameterViewModel : IDisposable
    {
        /// <summary>
        /// Collects each reactive property created with AddTo, so that Dispose can release them
        /// together.
        /// </summary>
        private CompositeDisposable Disposable { get; } = new CompositeDisposable();

        /// <summary>
        /// The line selects the per-line setting and status entries. Only for FS1 does it allow the
        /// UHD standard and loss lists.
        /// </summary>
        public SourceSelectParameterViewModel(ProcessorLines line)
        {
            var optionModel = FACoreModel.Instance.Parameter.Status.Common.UnitStatus;
            // Read-only mirror of the unit's 4K option flag. It feeds DivisionEnable and the FS1
            // list swap below.
            HasUhdOpt = optionModel.ObserveProperty(m=>m.Has4KOption).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // True only while the system mode is Hdx2.
            IsDualHdMode = optionModel.ObserveProperty(m => m.SystemMode).Select(val => val == SystemMode.Hdx2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            //Input Source
            var unitModel = FACoreModel.Instance.Parameter.Setting.Individuals[line].Video;
            // InputSource backs Source, LossMode and LossColorMode, and its Format child backs the
            // synchronizer fields.
            var sourceModel = unitModel.InputSource;
            //Source
            var sourceSelection = EnumHelper.GetCollection<InputSources>().Where(val=>!EnumHelper.GetEnumFilters(val).Contains("NotImpl")).Select(elem => new ComboBoxItemViewModel<InputSources>
            {
                Index = elem,
                Display = GetSourceTitle(elem, optionModel),
            }).ToArray();
            // Starts with every implemented source. The slot A subscription further down rebuilds
            // this list whenever SlotAOption changes.
            Source = new ComboBoxViewModel<InputSources>(sourceSelection, sourceModel.ToReactivePropertyAsSynchronized(m => m.InputSource).AddTo(Disposable));
            //Loss Selection
            var lossSelection = EnumHelper.GetCollection<LossModes>().Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl")).Where(val => !EnumHelper.GetEnumFilters(val).Contains(EnumHelper.GetEnumAlias(line))).Select(element => new ComboBoxItemViewModel<LossModes>
            {
                Index = element,
                Display = EnumHelper.GetEnumAlias(element)
            }).ToArray();
            // UHD loss modes: every mode (LossModes holds no down-convert mode to leave out).
            var lossCollectionUhd = lossSelection;
            // HD loss modes leave out the back colour and auto freeze. The two lists overlap only
            // in whatever modes are left.
            var lossCollecitonHd = lossSelection.Where(val => val.Index != LossModes.Color && val.Index != LossModes.AutoFreeze).ToArray();
            // The loss list also drops modes whose filters contain this line's alias. LossMode
            // starts with the HD list on every line, and only FS1 later switches to the UHD list.
            LossMode = new ComboBoxViewModel<LossModes>(lossCollecitonHd, sourceModel.ToReactivePropertyAsSynchronized(m => m.LossMode).AddTo(Disposable));

            //Loss Color
            var lossColorSelection = EnumHelper.GetCollection<LossColorMode>().Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl")).Select(element => new ComboBoxItemViewModel<LossColorMode>
            {
                Index = element,
                Display = EnumHelper.GetEnumAlias(element),
            });
            // Selection is synchronized two-way with the source model's LossColorMode.
            LossColorMode = new ComboBoxViewModel<LossColorMode>(lossColorSelection, sourceModel.ToReactivePropertyAsSynchronized(m => m.LossColorMode).AddTo(Disposable));

            //Format Synchronizer
            var formatModel = unitModel.InputSource.Format;
            // A single mirror of DetectionMode drives both the manual-enable flag and the
            // detection button's state.
            var detectionMode = formatModel.ObserveProperty(m => m.DetectionMode).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Manual format fields are enabled only while detection is Operate. Any other mode
            // disables them.
            ManualEnabled = detectionMode.Select(val => val == VideoOperateModes.Operate).ToReactiveProperty().AddTo(Disposable);
            // A press writes the new mode into the format model through the lambda. The change
            // then returns through detectionMode to update the button and ManualEnabled.
            Detection = new StatefulButtonViewModel<VideoOperateModes>(detectionMode, val => { formatModel.DetectionMode = val; });
            //Standard
            var standardCollectionUhd = EnumHelper.GetCollection<FormatStandard>().Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl")).Select(element => new ComboBoxItemViewModel<FormatStandard>
            {
                Index = element,
                Display = EnumHelper.GetEnumAlias(element),
            }).ToArray();
            // The HD list is the UHD list without the Sdi standard.
            var standardCollectionHd = standardCollectionUhd.Where(val => val.Index != FormatStandard.Sdi).ToArray();
            var standard = formatModel.ToReactivePropertyAsSynchronized(m => m.Standard).AddTo(Disposable);
            // FS1 starts with the UHD list and every other line with the HD list. For FS1, the 4K
            // option and mode subscription below can replace the list.
            Standard = new ComboBoxViewModel<FormatStandard>(line == ProcessorLines.FS1 ? standardCollectionUhd : standardCollectionHd ,standard);
            //Horizontal Size
            var horzSizeCollection = EnumHelper.GetCollection<FormatHorizontalSize>().Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl")).Select(element => new ComboBoxItemViewModel<FormatHorizontalSize>
            {
                Index = element,
                Display = EnumHelper.GetEnumAlias(element),
            });
            HorizontalSize = new ComboBoxViewModel<FormatHorizontalSize>(horzSizeCollection, formatModel.ToReactivePropertyAsSynchronized(m => m.HorizontalSize).AddTo(Disposable));
            //Frame Rate
            var frameRateCollection = EnumHelper.GetCollection<FormatFrameRate>().Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl")).Select(element => new ComboBoxItemViewModel<FormatFrameRate>
            {
                Index = element,
                Display = EnumHelper.GetEnumAlias(element),
            });
            var frameRate = formatModel.ToReactivePropertyAsSynchronized(m => m.FrameRate).AddTo(Disposable);
            // Follows ManualEnabled, so frame rate is editable only under Operate detection.
            FrameRateEnable = ManualEnabled.ToReactiveProperty().AddTo(Disposable);
            FrameRate = new ComboBoxViewModel<FormatFrameRate>(frameRateCollection, frameRate);
            //Mapping Structure
            var mapStructureCollection = EnumHelper.GetCollection<FormatMappingStructure>().Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl")).Select(element => new ComboBoxItemViewModel<FormatMappingStructure>
            {
                Index = element,
                Display = EnumHelper.GetEnumAlias(element),
            });
            MappingStructure = new ComboBoxViewModel<FormatMappingStructure>(mapStructureCollection, formatModel.ToReactivePropertyAsSynchronized(m => m.MappingStructure).AddTo(Disposable));
            //Division
            var divsionCollection = EnumHelper.GetCollection<FormatDivision>().Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl")).Select(element => new ComboBoxItemViewModel<FormatDivision>
            {
                Index = element,
                Display = EnumHelper.GetEnumAlias(element),
            });
            // Requires both conditions: for example, Operate detection without the 4K option gives
            // false. CombineLatest yields nothing until both sources have a value.
            DivisionEnable = ManualEnabled.CombineLatest(HasUhdOpt, (detection, option) => detection && option).ToReactiveProperty().AddTo(Disposable);
            var division = formatModel.ToReactivePropertyAsSynchronized(m => m.Division).AddTo(Disposable);
            Division = new ComboBoxViewModel<FormatDivision>(divsionCollection, division);
            //Format Status View
            var syncStatus = FACoreModel.Instance.Parameter.Status.Individuals[line].SynchronizerStatus;
            var formatStatus = syncStatus.Format;
            // Read-only format status of this line's synchronizer, shown next to the editable
            // settings.
            FormatStatus = new VideoFormatStatusItem(formatStatus);

            //Input UHD Link
            var linkCollection = EnumHelper.GetCollection<InputUhdLink>().Select(elem => new ComboBoxItemViewModel<InputUhdLink>
            {
                Index = elem,
                Display = EnumHelper.GetEnumAlias(elem),
            }).ToArray();
            // The UHD link comes from the common video settings, not the per-line ones. Every
            // line's view model reads and writes the same value.
            var commonVideo = FACoreModel.Instance.Parameter.Setting.Common.Video;
            var uhdLink = commonVideo.ToReactivePropertyAsSynchronized(m => m.UhdLink).AddTo(Disposable);
            InputUhdLink = new ComboBoxViewModel<InputUhdLink>(linkCollection, uhdLink);
            // Rebuilds the source titles from optionModel on each slot A option change, so slot A
            // entries take names that match the fitted card.
            optionModel.ObserveProperty(m => m.SlotAOption).ToReadOnlyReactivePropertySlim().AddTo(Disposable).Subscribe(val =>
            {
                var sources = EnumHelper.GetCollection<InputSources>().Where(tmp => !EnumHelper.GetEnumFilters(tmp).Contains("NotImpl")).Select(elem => new ComboBoxItemViewModel<InputSources>
                {
                    Index = elem,
                    Display = GetSourceTitle(elem, optionModel),
                }).ToArray();

                // With Ex3G44R or Sfpc4 fitted, every source stays. Otherwise, sources whose
                // filters contain the Ex3G44R alias are dropped.
                var cblink = val == SlotAOption.Ex3G44R || val == SlotAOption.Sfpc4 ? sources : sources.Where(value=>!EnumHelper.GetEnumFilters(value.Index).Contains(EnumHelper.GetEnumAlias(SlotAOption.Ex3G44R)));

                // Replaces the Source items in place, so the bound combo box shows the new list.
                Source.ChangeCollection(cblink);

                //UHD Link
                InputUhdLink.ChangeCollection(val == SlotAOption.Ex3G44R || val == SlotAOption.Sfpc4 ? linkCollection : linkCollection.Where(item => item.Index != global::FenveLia.TORRIZA.Enums.Video.InputUhdLink.Quad).ToArray());
            });
            //Standard Collection
            HasUhdOpt.CombineLatest(IsDualHdMode, (hasUhd, isDualHd) => (hasUhd, isDualHd)).Subscribe(param =>
            {
                // The subscription runs on every line, but only FS1 changes its lists. Other lines
                // keep the lists chosen at construction.
                if (line == ProcessorLines.FS1)
                {
                    // The UHD lists need the 4K option and a system mode other than Hdx2. For
                    // example, 4K fitted in Hdx2 mode still gives the HD lists.
                    if(param.hasUhd && !param.isDualHd)
                    {
                        Standard.ChangeCollection(standardCollectionUhd);
                        LossMode.ChangeCollection(lossCollectionUhd);
                    }
                    else
                    {
                        Standard.ChangeCollection(standardCollectionHd);
                        LossMode.ChangeCollection(lossCollecitonHd);
                    }
                }
            });
            //Terminal Assigns
            var sourceStatus = sourceModel.ObserveProperty(m => m.InputSource).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Mirrors the common UHD link so that TerminalAssign can combine it with the source.
            var uhdLinkStatus = commonVideo.ObserveProperty(m => m.UhdLink).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Recomputed whenever the source or the UHD link changes. SlotAOption is read at that
            // moment, so the label reflects the option current at evaluation.
            TerminalAssign = sourceStatus.CombineLatest(uhdLinkStatus, (source, uhd) =>
             {
                 switch (uhd)
                 {
                     // Single link shows only the source title, as in the source list.
                     case global::FenveLia.TORRIZA.Enums.Video.InputUhdLink.Single: return GetSourceTitle(source, optionModel);
                     case global::FenveLia.TORRIZA.Enums.Video.InputUhdLink.Dual: return DualLinkTerminalAssign(source, optionModel);
                     case global::FenveLia.TORRIZA.Enums.Video.InputUhdLink.Quad: return QuadLinkTerminalAssign(source, optionModel);
                     // Any UHD link value not handled above yields "Unknown".
                     default: return "Unknown";
                 }
             }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// Maps a source to its two-link terminal pair. For example, SlotA3 with Sfpc4 gives
        /// "L1:SFP RX 3 / L2:SFP RX 4". A slot source with neither option gives "Unsupported".
        /// </summary>
        private string DualLinkTerminalAssign(InputSources source, UnitStatusModel unit)
        {
            switch (source)
            {
                case InputSources.Sdi2:
                case InputSources.Sdi1:
                    return "L1:IN 1 / L2:IN 2";
                case InputSources.Hdmi:
                    return "Unsupported";
                case InputSources.SlotA2:
                case InputSources.SlotA1:
                    // SlotA1 and SlotA2 share terminals 1 and 2, and SlotA3 and SlotA4 share
                    // terminals 3 and 4.
                    if (unit.SlotAOption == SlotAOption.Ex3G44R) return "L1:EX3G IN 1 / L2:EX3G IN 2";
                    if (unit.SlotAOption == SlotAOption.Sfpc4) return "L1:SFP RX 1 / L2:SFP RX 2";
                    return "Unsupported";
                case InputSources.SlotA4:
                case InputSources.SlotA3:
                    if (unit.SlotAOption == SlotAOption.Ex3G44R) return "L1:EX3G IN 3 / L2:EX3G IN 4";
                    if (unit.SlotAOption == SlotAOption.Sfpc4) return "L1:SFP RX 3 / L2:SFP RX 4";
                    return "Unsupported";

                // Sources not listed above yield "Unknown", which is distinct from "Unsupported".
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Maps a source to its four-link terminal set. SDI sources get a result other than
        /// "Unsupported" only with Ex3G44R fitted, taking links 3 and 4 from the slot card. All
        /// four slot sources map to the same slot terminal set.
        /// </summary>
        private string QuadLinkTerminalAssign(InputSources source, UnitStatusModel unit)
        {
            switch (source)
            {
                case InputSources.Sdi2:
                case InputSources.Sdi1:
                    // Sfpc4 and every other option both give "Unsupported" for SDI here.
                    if (unit.SlotAOption == SlotAOption.Ex3G44R) return "L1:IN 1 / L2:IN 2 / L3:EX3G IN 3 / L4:EX3G IN 4";
                    if (unit.SlotAOption == SlotAOption.Sfpc4) return "Unsupported";
                    return "Unsupported";
                case InputSources.Hdmi:
                    return "Unsupported";
                case InputSources.SlotA2:
                case InputSources.SlotA1:
                case InputSources.SlotA4:
                case InputSources.SlotA3:
                    // The slot source chosen does not change the result: all four card terminals
                    // are used.
                    if (unit.SlotAOption == SlotAOption.Ex3G44R) return "L1:EX3G IN 1 / L2:EX3G IN 2 / L3:EX3G IN 3 / L4:EX3G IN 4";
                    if (unit.SlotAOption == SlotAOption.Sfpc4) return "L1:SFP RX 1 / L2:SFP RX 2 / L3:SFP RX 3 / L4:SFP RX 4";
                    return "Unsupported";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Builds the display name fenvelia source, matching the hardware fitted in slot A.
        /// </summary>
        private string GetSourceTitle(InputSources source, UnitStatusModel unit)
        {
            // For slot sources with Sfpc4 fitted, every "EX3G" in the alias becomes "SFP" and
            // every "IN" becomes "RX". Other sources and options return the alias unchanged.
            switch (source)
            {
                case InputSources.Sdi2:
                case InputSources.Hdmi:
                case InputSources.Sdi1:
                    return EnumHelper.GetEnumAlias(source);
                case InputSources.SlotA2:
                case InputSources.SlotA4:
                case InputSources.SlotA1:
                case InputSources.SlotA3:
                    return (unit.SlotAOption == SlotAOption.Sfpc4) ? EnumHelper.GetEnumAlias(source).Replace("EX3G", "SFP").Replace("IN", "RX") : EnumHelper.GetEnumAlias(source);
                default:
                    return EnumHelper.GetEnumAlias(source);
            }
        }

        /// <summary>
        /// Bound by the view, and also used inside the constructor for DivisionEnable and the FS1
        /// list swap.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> HasUhdOpt { get; }
        /// <summary>
        /// Private. It is used only to choose the FS1 standard and loss lists.
        /// </summary>
        private IReadOnlyReactiveProperty<bool> IsDualHdMode { get; }
        public ComboBoxViewModel<InputSources> Source { get; }

        public ComboBoxViewModel<LossModes> LossMode { get; }

        public ComboBoxViewModel<LossColorMode> LossColorMode { get; }

        public StatefulButtonViewModel<VideoOperateModes> Detection { get; }

        public ComboBoxViewModel<FormatStandard> Standard { get; }

        /// <summary>
        /// Also the source of FrameRateEnable and DivisionEnable.
        /// </summary>
        public IReactiveProperty<bool> ManualEnabled { get; }

        public IReactiveProperty<bool> FrameRateEnable { get; }

        public IReactiveProperty<bool> DivisionEnable { get; }

        public ComboBoxViewModel<FormatHorizontalSize> HorizontalSize { get; }

        public ComboBoxViewModel<FormatFrameRate> FrameRate { get; }

        public ComboBoxViewModel<FormatMappingStructure> MappingStructure { get; }

        public ComboBoxViewModel<FormatDivision> Division { get; }

        public ComboBoxViewModel<InputUhdLink> InputUhdLink { get; }

        public VideoFormatStatusItem FormatStatus { get; }

        /// <summary>
        /// Holds either a terminal description or one of "Unsupported" and "Unknown".
        /// </summary>
        public IReadOnlyReactiveProperty<string> TerminalAssign { get; }

        #region IDisposable Support

        /// <summary>
        /// Releases all reactive properties registered with AddTo. Call this when the view that
        /// owns this instance closes.
        /// </summary>
        public void Dispose()
        {
            Disposable.Dispose();
        }
        #endregion
    }
}
