/*
 * Builds a three-level status tree. The slot status wraps slot A and slot B models, slot A wraps
 * an SFPC4 model, and slot B wraps a Dante model. Each level creates its children once, from the
 * matching sub-object of its own control. Each Refresh calls Refresh on its children, so one call
 * at the top reaches every level.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// オプションスロットのステータス: the SFP modules of slot A and the Dante card of slot B.
    /// </summary>
    public class OptionSlotStatusModel : ModelBase<SlotStatus>
    {
        public OptionSlotStatusModel(SlotStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            SlotA = new SlotAStatusModel(control.SlotA);
            SlotB = new SlotBStatusModel(control.SlotB);
        }

        public override void Refresh()
        {
            // Slot A is refreshed before slot B. None of the three classes shown here keeps a
            // value of its own; they only forward.
            SlotA.Refresh();
            SlotB.Refresh();
        }

        public SlotAStatusModel SlotA { get; }
        public SlotBStatusModel SlotB { get; }
    }

    /// <summary>
    /// スロットAのステータス
    /// </summary>
    public class SlotAStatusModel : ModelBase<SlotAStatus>
    {
        public SlotAStatusModel(SlotAStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            SFPC4 = new SFPC4StatusModel(control.SFPC4);
        }

        public override void Refresh()
        {
            SFPC4.Refresh();
        }

        public SFPC4StatusModel SFPC4 { get; }
    }

    /// <summary>
    /// スロットBのステータス
    /// </summary>
    public class SlotBStatusModel : ModelBase<SlotBStatus>
    {
        public SlotBStatusModel(SlotBStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            Dante = new DanteStatusModel(control.Dante);
        }

        public override void Refresh()
        {
            Dante.Refresh();
        }

        public DanteStatusModel Dante { get; }
    }
}
