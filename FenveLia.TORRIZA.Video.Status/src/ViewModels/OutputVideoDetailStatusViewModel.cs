/*
 * Builds a status view for video output terminals, wrapping sixteen output entries from the shared
 * StatusModel in item view models laid out as four groups of four: on-board SDI outputs, two
 * expansion-card layouts and the outputs of two SFP transmitters. Visibility flags come from the
 * unit's slot A option and from each transmitter module's registration status. Each item and
 * subscription is added to the base class's Disposable collection, so disposing that collection
 * releases them together.
 */
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Status.ViewModels
{
    /// <summary>
    /// Read-only after construction: every property is assigned once in the constructor and never
    /// replaced, so bindings can hold on to them.
    /// </summary>
    public class OutputVideoDetailStatusViewModel : ViewModelBase
    {
        public OutputVideoDetailStatusViewModel()
        {
            // The output collection is indexed by OutTerminal values, so each property is tied to
            // one named terminal rather than to a position.
            var list = StatusModel.Common.VideoTerminalsStatus.Output;
            Out1A = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Sdi1A]).AddTo(Disposable);
            Out1B = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Sdi1B]).AddTo(Disposable);
            Out2A = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Sdi2A]).AddTo(Disposable);
            Out2B = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Sdi2B]).AddTo(Disposable);

            // Both expansion groups are created whether or not that card is fitted; only the
            // enabled flags below decide which group is relevant.
            Ex03A = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Ex03G44A]).AddTo(Disposable);
            Ex03B = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Ex03G44B]).AddTo(Disposable);
            Ex03C = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Ex03G44C]).AddTo(Disposable);
            Ex03D = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Ex03G44D]).AddTo(Disposable);

            Ex12A = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Ex12G06A]).AddTo(Disposable);
            Ex12B = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Ex12G06B]).AddTo(Disposable);
            Ex12C = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Ex12G06C]).AddTo(Disposable);
            Ex12D = new OutputVideoDetailStatusItemViewModel(list[OutTerminal.Ex12G06D]).AddTo(Disposable);

            // Two transmitters with two outputs each map in order: Txs[0] gives A and B, Txs[1]
            // gives C and D.
            var sfpc4 = StatusModel.Common.OptionSlot.SlotA.SFPC4.Txs;
            SfpcA = new OutputVideoDetailStatusItemViewModel(sfpc4[0].Outputs[0]).AddTo(Disposable);
            SfpcB = new OutputVideoDetailStatusItemViewModel(sfpc4[0].Outputs[1]).AddTo(Disposable);
            SfpcC = new OutputVideoDetailStatusItemViewModel(sfpc4[1].Outputs[0]).AddTo(Disposable);
            SfpcD = new OutputVideoDetailStatusItemViewModel(sfpc4[1].Outputs[1]).AddTo(Disposable);


            // DistinctUntilChanged stops repeated identical option values from re-raising the
            // three flags, and RaiseLatestValueOnSubscribe makes each flag start from the current
            // option instead of waiting fenvelia change.
            ReadOnlyReactivePropertySlim<SlotAOption> slotAOption = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotAOption)
                .ToReadOnlyReactivePropertySlim(mode: ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe)
                .AddTo(Disposable);


            // These three flags compare one shared value against different options, so at most one
            // is true at a time. For example, when the option is Sfpc4, Sfpc4Enabled is true and
            // the other two are false; an option matching none leaves all three false.
            Ex03GEnabled = slotAOption
                .Select(val => val == SlotAOption.Ex3G44R)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Ex12GEnabled = slotAOption
                .Select(val => val == SlotAOption.Ex12G06)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Sfpc4Enabled = slotAOption
                .Select(val => val == SlotAOption.Sfpc4)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Any module status other than Unregister counts as enabled, so the flag turns false
            // only for that single value. Tx1 gates SfpcA and SfpcB; Tx2 below gates SfpcC and
            // SfpcD.
            Sfpc4Tx1Enable = sfpc4[0].Module
                .ObserveProperty(m => m.Status)
                .Select(val => val != Enums.Status.SFPMStatus.Unregister)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Sfpc4Tx2Enable = sfpc4[1].Module
                .ObserveProperty(m => m.Status)
                .Select(val => val != Enums.Status.SFPMStatus.Unregister)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

        }
        /// <summary>
        /// Names follow the terminal groups: Out for SDI, Ex03 and Ex12 for the expansion layouts,
        /// Sfpc for the transmitter outputs.
        /// </summary>
        public OutputVideoDetailStatusItemViewModel Out1A { get; }
        public OutputVideoDetailStatusItemViewModel Out1B { get; }
        public OutputVideoDetailStatusItemViewModel Out2A { get; }
        public OutputVideoDetailStatusItemViewModel Out2B { get; }
        public OutputVideoDetailStatusItemViewModel Ex03A { get; }
        public OutputVideoDetailStatusItemViewModel Ex03B { get; }
        public OutputVideoDetailStatusItemViewModel Ex03C { get; }
        public OutputVideoDetailStatusItemViewModel Ex03D { get; }
        public OutputVideoDetailStatusItemViewModel Ex12A { get; }
        public OutputVideoDetailStatusItemViewModel Ex12B { get; }
        public OutputVideoDetailStatusItemViewModel Ex12C { get; }
        public OutputVideoDetailStatusItemViewModel Ex12D { get; }
        public OutputVideoDetailStatusItemViewModel SfpcA { get; }
        public OutputVideoDetailStatusItemViewModel SfpcB { get; }
        public OutputVideoDetailStatusItemViewModel SfpcC { get; }
        public OutputVideoDetailStatusItemViewModel SfpcD { get; }


        /// <summary>
        /// The first three flags choose which expansion group applies; the Tx flags refine the SFP
        /// group per transmitter.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> Ex03GEnabled { get; }
        public IReadOnlyReactiveProperty<bool> Ex12GEnabled { get; }
        public IReadOnlyReactiveProperty<bool> Sfpc4Enabled { get; }
        public IReadOnlyReactiveProperty<bool> Sfpc4Tx1Enable { get; }
        public IReadOnlyReactiveProperty<bool> Sfpc4Tx2Enable { get; }
    }

}
