/*
 * Backs the top-level video status screen. It wraps the status of every input and output terminal
 * (SDI, HDMI, Ex03G44, Ex12G06 and the SFPC4 card's receive and transmit ports) in item objects,
 * and holds two popup controllers configured with the input and output detail view names. Data
 * flows one way, from the shared StatusModel.Common into read-only items and flags built in the
 * constructor. The slot A option decides which option card group's enable flag is true, and each
 * SFPC4 module's registration status sets a flag for that module. Subscriptions are added to the
 * base class's Disposable collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.ViewBase.Models;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Status.ViewModels
{
    public class VideoStatusTopViewModel : ViewModelBase
    {
        /// <summary>
        /// Property initializers run before the constructor body, so both popup controllers exist
        /// before any terminal status is wired. Each is configured purely by string literals, so
        /// renaming the module or either view means editing these strings.
        /// </summary>
        public PopupWindowController InputDetail { get; } = new(new NotificationContent
        {
            ModuleName = "VideoStatusModule",
            Title = "Input Video Detail Status",
            ViewName = "InputVideoDetailStatusView"
        });
        public PopupWindowController OutputDetail { get; } = new(new NotificationContent
        {
            ModuleName = "VideoStatusModule",
            Title = "Output Video Detail Status",
            ViewName = "OutputVideoDetailStatusView"
        });

        public VideoStatusTopViewModel()
        {
            // All items read from one VideoTerminalsStatus object, inputs by InTerminal key and
            // outputs by OutTerminal key; SDI 1 and SDI 2 each pair one input with an A and a B
            // output.
            var videoStatus = StatusModel.Common.VideoTerminalsStatus;
            Sdi1In = new(videoStatus.Input[InTerminal.Sdi1]);
            Sdi1AOut = new(videoStatus.Output[OutTerminal.Sdi1A]);
            Sdi1BOut = new(videoStatus.Output[OutTerminal.Sdi1B]);

            Sdi2In = new(videoStatus.Input[InTerminal.Sdi2]);
            Sdi2AOut = new(videoStatus.Output[OutTerminal.Sdi2A]);
            Sdi2BOut = new(videoStatus.Output[OutTerminal.Sdi2B]);

            // HDMI items take a second argument, the InHdmi or OutHdmi status, besides the
            // terminal entry, which is why they use VideoFormatStatusItemForHdmi rather than
            // VideoFormatStatusItem.
            HdmiIn = new(videoStatus.Input[InTerminal.Hdmi], videoStatus.InHdmi);
            HdmiOut = new(videoStatus.Output[OutTerminal.Hdmi], videoStatus.OutHdmi);


            Ex03G1In = new(videoStatus.Input[InTerminal.Ex03G44A]);
            Ex03G2In = new(videoStatus.Input[InTerminal.Ex03G44B]);
            Ex03G3In = new(videoStatus.Input[InTerminal.Ex03G44C]);
            Ex03G4In = new(videoStatus.Input[InTerminal.Ex03G44D]);

            Ex03G1Out = new(videoStatus.Output[OutTerminal.Ex03G44A]);
            Ex03G2Out = new(videoStatus.Output[OutTerminal.Ex03G44B]);
            Ex03G3Out = new(videoStatus.Output[OutTerminal.Ex03G44C]);
            Ex03G4Out = new(videoStatus.Output[OutTerminal.Ex03G44D]);

            // The Ex12G06 group has output items only; unlike Ex03G44, no input terminals are
            // wrapped for it.
            Ex12G1Out = new(videoStatus.Output[OutTerminal.Ex12G06A]);
            Ex12G2Out = new(videoStatus.Output[OutTerminal.Ex12G06B]);
            Ex12G3Out = new(videoStatus.Output[OutTerminal.Ex12G06C]);
            Ex12G4Out = new(videoStatus.Output[OutTerminal.Ex12G06D]);


            // Receive and transmit sides are indexed alike: items numbered 1 and 2 come from
            // module 0, ports 0 and 1, and items 3 and 4 come from module 1. For example, Sfpc43In
            // is Rxs[1].Inputs[0]. Both lists need at least two modules, each with two ports.
            List<SFPRxModuleStatusModel> sfpcRxStatus = StatusModel.Common.OptionSlot.SlotA.SFPC4.Rxs;
            List<SFPTxModuleStatusModel> sfpcTxStatus = StatusModel.Common.OptionSlot.SlotA.SFPC4.Txs;
            Sfpc41In = new(sfpcRxStatus[0].Inputs[0]);
            Sfpc42In = new(sfpcRxStatus[0].Inputs[1]);
            Sfpc43In = new(sfpcRxStatus[1].Inputs[0]);
            Sfpc44In = new(sfpcRxStatus[1].Inputs[1]);

            Sfpc41Out = new(sfpcTxStatus[0].Outputs[0]);
            Sfpc42Out = new(sfpcTxStatus[0].Outputs[1]);
            Sfpc43Out = new(sfpcTxStatus[1].Outputs[0]);
            Sfpc44Out = new(sfpcTxStatus[1].Outputs[1]);

            // A single distinct, replaying property for the slot option feeds all three enable
            // flags. A repeated identical option therefore does not re-raise them, and each flag
            // starts from the current option.
            ReadOnlyReactivePropertySlim<SlotAOption> slotAOption = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotAOption)
                .ToReadOnlyReactivePropertySlim(mode: ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe)
                .AddTo(Disposable);

            // Each flag compares the option with one value, so at most one of Ex3G44Enable,
            // Ex12G06Enable and Sfpc4Enable is true; an option matching none of them leaves all
            // three false.
            Ex3G44Enable = slotAOption
                .Select(val => val == SlotAOption.Ex3G44R)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Ex12G06Enable = slotAOption
                .Select(val => val == SlotAOption.Ex12G06)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Sfpc4Enable = slotAOption
                .Select(val => val == SlotAOption.Sfpc4)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);


            // There are four module flags, one for each SFPC4 receive or transmit module, and each
            // is true unless that module's Status is Unregister. For example, Sfpc4Rx2Enable
            // watches Rxs[1], the module behind Sfpc43In and Sfpc44In. ObserveProperty pushes the
            // current status when subscribed, so each flag is correct from construction.
            Sfpc4Rx1Enable = sfpcRxStatus[0].Module
                .ObserveProperty(m => m.Status)
                .Select(val => val != Enums.Status.SFPMStatus.Unregister)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Sfpc4Rx2Enable = sfpcRxStatus[1].Module
                .ObserveProperty(m => m.Status)
                .Select(val => val != Enums.Status.SFPMStatus.Unregister)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Sfpc4Tx1Enable = sfpcTxStatus[0].Module
                .ObserveProperty(m => m.Status)
                .Select(val => val != Enums.Status.SFPMStatus.Unregister)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Sfpc4Tx2Enable = sfpcTxStatus[1].Module
                .ObserveProperty(m => m.Status)
                .Select(val => val != Enums.Status.SFPMStatus.Unregister)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

        }
        /// <summary>
        /// Items are assigned once in the constructor and have no setters, so the view always binds
        /// to the same instances.
        /// </summary>
        public VideoFormatStatusItem Sdi1In { get; }
        public VideoFormatStatusItem Sdi1AOut { get; }
        public VideoFormatStatusItem Sdi1BOut { get; }


        public VideoFormatStatusItem Sdi2In { get; }
        public VideoFormatStatusItem Sdi2AOut { get; }
        public VideoFormatStatusItem Sdi2BOut { get; }

        public VideoFormatStatusItemForHdmi HdmiIn { get; }
        public VideoFormatStatusItemForHdmi HdmiOut { get; }
        public VideoFormatStatusItem Ex03G1In { get; }
        public VideoFormatStatusItem Ex03G1Out { get; }
        public VideoFormatStatusItem Ex03G2In { get; }
        public VideoFormatStatusItem Ex03G2Out { get; }
        public VideoFormatStatusItem Ex03G3In { get; }
        public VideoFormatStatusItem Ex03G3Out { get; }
        public VideoFormatStatusItem Ex03G4In { get; }
        public VideoFormatStatusItem Ex03G4Out { get; }
        public VideoFormatStatusItem Ex12G1Out { get; }
        public VideoFormatStatusItem Ex12G2Out { get; }
        public VideoFormatStatusItem Ex12G3Out { get; }
        public VideoFormatStatusItem Ex12G4Out { get; }
        /// <summary>
        /// SFP items use separate Rx and Tx item types, matching the receive-module inputs and
        /// transmit-module outputs they wrap.
        /// </summary>
        public SFPRxVideoForamtStatusItem Sfpc41In { get; }
        public SFPTxVideoForamtStatusItem Sfpc41Out { get; }
        public SFPRxVideoForamtStatusItem Sfpc42In { get; }
        public SFPTxVideoForamtStatusItem Sfpc42Out { get; }
        public SFPRxVideoForamtStatusItem Sfpc43In { get; }
        public SFPTxVideoForamtStatusItem Sfpc43Out { get; }
        public SFPRxVideoForamtStatusItem Sfpc44In { get; }
        public SFPTxVideoForamtStatusItem Sfpc44Out { get; }
        /// <summary>
        /// Every enable flag is added to Disposable, so disposing that collection ends its
        /// subscription to the status model.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> Ex12G06Enable { get; }
        public IReadOnlyReactiveProperty<bool> Ex3G44Enable { get; }
        public IReadOnlyReactiveProperty<bool> Sfpc4Enable { get; }
        public IReadOnlyReactiveProperty<bool> Sfpc4Rx1Enable { get; }
        public IReadOnlyReactiveProperty<bool> Sfpc4Rx2Enable { get; }
        public IReadOnlyReactiveProperty<bool> Sfpc4Tx1Enable { get; }
        public IReadOnlyReactiveProperty<bool> Sfpc4Tx2Enable { get; }
    }
}
