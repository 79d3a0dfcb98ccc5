/*
 * Exposes one processor line's ancillary multiplex settings as bindable view state. Each
 * StatefulButtonViewModel pairs an observable of a setting with a setter that writes the chosen
 * value back to that same setting object, so the buttons and the model stay in step both ways.
 * Read-only bool properties derived from those settings decide which controls are usable. Status
 * strings for the user packet insertion line and for DID/SDID come from combining the current
 * video format, the line selections, the converter and color processor sources, and the FS1/FS2
 * vertical demux user packet status. Each ToReadOnlyReactivePropertySlim subscription is added to
 * Disposable, so disposing the view model releases it.
 */
#region using

using System;
using System.Linq;
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Enums.Ancillary;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessorSource;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Video.Ancillary.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Constants;

#endregion using

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class AncillaryMuxContentViewModel : BindableAndDisposableBase
    {
        public StatefulButtonViewModel<HorizontalMuxMode> HMode { get; }
        public StatefulButtonViewModel<VerticalMuxMode> VMode { get; }
        public StatefulButtonViewModel<AribB37Embedded> B37Embedded { get; }
        public StatefulButtonViewModel<AribB39Embedded> B39Embedded { get; }
        public StatefulButtonViewModel<PayloadId> PayloadId { get; }
        public StatefulButtonViewModel<VpidEmbeddedMode> CsDrEmbedded { get; }
        public StatefulButtonViewModel<Colorimetry> ColorSpace { get; }
        public StatefulButtonViewModel<TransferCharacteristics> DynamicRange { get; }
        public StatefulButtonViewModel<VpidHdMode> HdMode { get; }
        public IReadOnlyReactiveProperty<bool> IsManualEmbedded { get; }
        public IReadOnlyReactiveProperty<bool> IsOverwrite { get; }
        public IReadOnlyReactiveProperty<bool> IsVModeRewrite { get; }
        public IReadOnlyReactiveProperty<bool> IsUPModeThrough { get; }
        public StatefulButtonViewModel<UserPacketEnable> UserPacketMode { get; }


        /// <summary>
        /// model supplies the horizontal and vertical mux settings being edited, status supplies
        /// the current video format, video supplies the color processor source, and setting is used
        /// only to reach the FS1 and FS2 individual settings by fixed key.
        /// </summary>
        public AncillaryMuxContentViewModel(IndividualAncillarySettingModel model, ProcessorStatusModel status, ColorProcessorSourceSettingModel video, SettingParameterModel setting)
        {
            var hModel = model.HorizontalMux;
            // The setter lambda captures hModel, so a button press writes to the same
            // HorizontalMux instance whose property the button observes.
            HMode = new StatefulButtonViewModel<HorizontalMuxMode>(
                 hModel.ObserveProperty(m => m.Mode),
                 value => hModel.Mode = value);

            // PayloadId belongs to the horizontal mux settings even though it is built between
            // HMode and VMode.
            PayloadId = new StatefulButtonViewModel<PayloadId>(
                 hModel.ObserveProperty(m => m.PayloadId),
                 value => hModel.PayloadId = value);

            var vModel = model.VerticalMux;
            VMode = new StatefulButtonViewModel<VerticalMuxMode>(
                 vModel.ObserveProperty(m => m.Mode),
                 value => vModel.Mode = value);


            var arib = vModel.Arib;
            B37Embedded = new StatefulButtonViewModel<AribB37Embedded>(
                 arib.ObserveProperty(m => m.AribB37Embedded),
                 value => arib.AribB37Embedded = value);
            B39Embedded = new StatefulButtonViewModel<AribB39Embedded>(
                 arib.ObserveProperty(m => m.AribB39Embedded),
                 value => arib.AribB39Embedded = value);

            // PacketEnable also drives IsUPModeThrough, which switches EmbeddedLine between the
            // real insertion line and the placeholder text.
            UserPacketMode = new StatefulButtonViewModel<UserPacketEnable>(
                 vModel.ObserveProperty(m => m.PacketEnable),
                 value => vModel.PacketEnable = value);

            // The ARIB B39 pass controls are usable only when the vertical mode is ReWrite and B39
            // embedding is Mode2 (Overwrite). Both conditions must hold at once.
            CanCtonrolAribB39PassMode = vModel.ObserveProperty(m => m.Mode).CombineLatest(arib.ObserveProperty(m => m.AribB39Embedded),
                (vanc, b39) => vanc == VerticalMuxMode.ReWrite && b39 == AribB39Embedded.Mode2)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            

            AribB39ModeEnable = new StatefulButtonViewModel<AribB39AudioModeEnabled>(
                arib.ObserveProperty(m => m.AribB39AudioModeEnable),
                val => arib.AribB39AudioModeEnable = val);
            // The audio mode selection is usable only while AribB39AudioModeEnable is Overwrite.
            CanControlAribB39Mode = arib.ObserveProperty(m => m.AribB39AudioModeEnable).Select(val => val == AribB39AudioModeEnabled.Overwrite)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // The combo lists every AribB39AudioMode value, each shown by its enum alias, and its
            // selection is kept synchronized both ways with arib.AribB39AudioMode.
            AribB39AudioModeSelect = new ComboBoxViewModel<AribB39AudioMode>(EnumHelper.GetCollection<AribB39AudioMode>().Select(val => new ComboBoxItemViewModel<AribB39AudioMode>
            {
                Index = val,
                Display = EnumHelper.GetEnumAlias(val)
            }), arib.ToReactivePropertyAsSynchronized(m => m.AribB39AudioMode));

            // The enum is written fully qualified because this class's own PayloadId property
            // shadows the type name inside the class.
            IsOverwrite = hModel.ObserveProperty(m => m.PayloadId).Select(val => val == FenveLia.TORRIZA.Enums.Ancillary.PayloadId.Overwrite)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            
            // IsManualEmbedded is true only for VpidEmbeddedMode.Manual; Auto or any other mode
            // leaves it false.
            IsManualEmbedded = hModel.ObserveProperty(m => m.CsDrEmbedded).Select(val => val == VpidEmbeddedMode.Manual)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            CsDrEmbedded = new StatefulButtonViewModel<VpidEmbeddedMode>(
                hModel.ObserveProperty(m => m.CsDrEmbedded),
                val => hModel.CsDrEmbedded = val);


            ColorSpace = new StatefulButtonViewModel<Colorimetry>(
                hModel.ObserveProperty(m => m.ColorSpace),
                val => hModel.ColorSpace = val);
            DynamicRange = new StatefulButtonViewModel<TransferCharacteristics>(
                hModel.ObserveProperty(m => m.DynamicRange),
                val => hModel.DynamicRange = val);
            // The HD mode buttons read and write IsEmbeddedVpidOnHd on the horizontal mux.
            HdMode = new StatefulButtonViewModel<VpidHdMode>(
                hModel.ObserveProperty(m => m.IsEmbeddedVpidOnHd),
                val => hModel.IsEmbeddedVpidOnHd = val);

            // True only while the vertical mux mode is ReWrite.
            IsVModeRewrite = vModel.ObserveProperty(m => m.Mode).Select(val => val == VerticalMuxMode.ReWrite)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // True only while PacketEnable is Enable; it gates the insertion line text below.
            IsUPModeThrough = vModel.ObserveProperty(m => m.PacketEnable).Select(val => val == UserPacketEnable.Enable)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Each line selection is held as its own read-only property so the CombineLatest below
            // always has a latest value for every format; CombineLatest emits nothing until each
            // of its sources has emitted once.
            var line525 = vModel.LineSelect.ObserveProperty(m => m.Line525)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var line625 = vModel.LineSelect.ObserveProperty(m => m.Line625)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var line720p = vModel.LineSelect.ObserveProperty(m => m.Line720p)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var line1080i = vModel.LineSelect.ObserveProperty(m => m.Line1080i)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var line1080p = vModel.LineSelect.ObserveProperty(m => m.Line1080p)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var line1080pA = vModel.LineSelect.ObserveProperty(m => m.Line1080pA)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var line1080pB = vModel.LineSelect.ObserveProperty(m => m.Line1080pB)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // The format and the seven line selections are passed to SelectedLineCrate on every
            // change. For example, with format 720p only line720p is used and the result is
            // "Insertion : " followed by its alias.
            var lineText = new VideoFormatStatusItem(status.Format).SimpleFormat.CombineLatest(line525, line625, line720p, line1080i, line1080p, line1080pA, line1080pB, SelectedLineCrate)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // When packet mode is not Enable the text is the fixed placeholder, whatever the
            // format or line selection.
            EmbeddedLine = IsUPModeThrough.CombineLatest(lineText, (mode, line) => { return mode ? line.ToString() : "Insertion : ---"; })
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // The converter source is always read from FS1's converter settings, whichever line
            // this view model edits.
            var source1 = setting.Individuals[ProcessorLines.FS1].Video.Converter.ObserveProperty(m => m.ConvSource)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var select1 = video.ObserveProperty(m => m.Source)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // id1 starts as Synchronizer1 and keeps that value until both source1 and select1 have
            // produced a value.
            var id1 = source1.CombineLatest(select1, SelectedSynchronizer)
                .ToReadOnlyReactivePropertySlim(SynchronizerId.Synchronizer1).AddTo(Disposable);
            var fs1_did = setting.Individuals[ProcessorLines.FS1].Ancillary.VerticalDemux.UserPacket.ObserveProperty(m => m.StatusDID).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var fs2_did = setting.Individuals[ProcessorLines.FS2].Ancillary.VerticalDemux.UserPacket.ObserveProperty(m => m.StatusDID).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var fs1_sdid = setting.Individuals[ProcessorLines.FS1].Ancillary.VerticalDemux.UserPacket.ObserveProperty(m => m.StatusSDID).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var fs2_sdid = setting.Individuals[ProcessorLines.FS2].Ancillary.VerticalDemux.UserPacket.ObserveProperty(m => m.StatusSDID).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // DID and SDID follow id1: a change in the synchronizer choice, or in either line's
            // status value, re-evaluates the selection.
            DID = id1.CombineLatest(fs1_did, fs2_did, GetDidOrSdid).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            SDID = id1.CombineLatest(fs1_sdid, fs2_sdid, GetDidOrSdid).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// Picks the FS1 value for Synchronizer1 and the FS2 value for any other id, formatted as
        /// uppercase hex padded to at least two digits, so 5 gives "05" and 300 gives "12C".
        /// </summary>
        private string GetDidOrSdid(SynchronizerId id, int fs1Val, int fs2Val)
        {
            return id == SynchronizerId.Synchronizer1 ? fs1Val.ToString("X2") : fs2Val.ToString("X2");
        }
        /// <summary>
        /// Maps the color processor source to a synchronizer: Main gives Synchronizer1; Sub1 gives
        /// Synchronizer2 unless the FS1 converter source is BypassAth, in which case Synchronizer1;
        /// Sub2 and Sub3 give Synchronizer2; any other value falls back to Synchronizer1. For
        /// example, Sub1 with BypassAth gives Synchronizer1.
        /// </summary>
        private SynchronizerId SelectedSynchronizer(FenveLia.TORRIZA.Enums.Video.ConverterSource source, FenveLia.TORRIZA.Enums.Video.ColorProcessorSources select)
        {
            switch (select)
            {
                case FenveLia.TORRIZA.Enums.Video.ColorProcessorSources.Main:
                    return SynchronizerId.Synchronizer1;
                case FenveLia.TORRIZA.Enums.Video.ColorProcessorSources.Sub1:
                    return source != FenveLia.TORRIZA.Enums.Video.ConverterSource.BypassAth ? SynchronizerId.Synchronizer2 : SynchronizerId.Synchronizer1;
                case FenveLia.TORRIZA.Enums.Video.ColorProcessorSources.Sub2:
                case FenveLia.TORRIZA.Enums.Video.ColorProcessorSources.Sub3:
                    return SynchronizerId.Synchronizer2;
                default:
                    return SynchronizerId.Synchronizer1;
            }
        }

        /// <summary>
        /// Uses only the line selection that matches the current format and ignores the other six
        /// arguments; the parameter order must match the CombineLatest call that supplies them.
        /// </summary>
        private string SelectedLineCrate(FrameRateFormat format, UserPacketLineFor525 line525, UserPacketLineFor625 line625,
            UserPacketLineFor720p line720p, UserPacketLineFor1080i line1080i, UserPacketLineFor1080p line1080p, UserPacketLineFor1080p line1080pA, UserPacketLineFor1080i line1080pB)
        {
            switch (format)
            {
                case FrameRateFormat.Format525: return "Insertion : " + EnumHelper.GetEnumAlias(line525);
                case FrameRateFormat.Format625: return "Insertion : " + EnumHelper.GetEnumAlias(line625);
                case FrameRateFormat.Format720p: return "Insertion : " + EnumHelper.GetEnumAlias(line720p);
                case FrameRateFormat.Format1080i: return "Insertion : " + EnumHelper.GetEnumAlias(line1080i);
                case FrameRateFormat.Format1080p: return "Insertion : " + EnumHelper.GetEnumAlias(line1080p);
                case FrameRateFormat.Format1080pA: return "Insertion : " + EnumHelper.GetEnumAlias(line1080pA);
                case FrameRateFormat.Format1080pB: return "Insertion : " + EnumHelper.GetEnumAlias(line1080pB);
                // NotSupported yields the same placeholder that EmbeddedLine shows when packet
                // mode is off.
                case FrameRateFormat.NotSupported: return "Insertion : ---";

                // Formats not listed above yield "Unknown", without the "Insertion : " prefix.
                default: return "Unknown";
            }
        }

        /// <summary>
        /// Assigned in the constructor from arib.AribB39AudioModeEnable; CanControlAribB39Mode is
        /// derived from the same setting.
        /// </summary>
        public StatefulButtonViewModel<AribB39AudioModeEnabled> AribB39ModeEnable { get; }
        /// <summary>
        /// True only when the vertical mode is ReWrite and B39 embedding is Mode2.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> CanCtonrolAribB39PassMode { get; }

        public IReadOnlyReactiveProperty<bool> CanControlAribB39Mode { get; }
        public ComboBoxViewModel<AribB39AudioMode> AribB39AudioModeSelect { get; }
        public IReadOnlyReactiveProperty<string> VAncyStatus { get; }
        /// <summary>
        /// Text shown for the user packet insertion line, or the placeholder when packet mode is
        /// off.
        /// </summary>
        public IReadOnlyReactiveProperty<string> EmbeddedLine { get; }

        /// <summary>
        /// FS1 or FS2 user packet DID and SDID as hex text, chosen by the synchronizer the current
        /// sources select.
        /// </summary>
        public IReadOnlyReactiveProperty<string> DID { get; }
        public IReadOnlyReactiveProperty<string> SDID { get; }
    }
}
