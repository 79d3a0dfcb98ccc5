/*
 * Builds the common status tree from a single Parameter. The unit information feeds both the unit
 * status and the table names, and the video status feeds both the LTC and terminal models. Refresh
 * updates the six children in the order they were built.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// 共通ステータス: unit, audio, table names, LTC, option slots and video terminals.
    /// </summary>
    public class CommonStatusModel : ModelBase<Parameter>
    {
        public CommonStatusModel(Parameter control, ProcessorLines? index = null)
            : base(control, index)
        {
            UnitStatus = new UnitStatusModel(control.UnitInformation);
            AudioStatus = new AudioStatusModel(control.Status.Audio);
            // The table-name model reads the same UnitInformation as UnitStatus, not a status
            // block.
            DynamicRange = new DynamicRangeNamesModel(control.UnitInformation);
            LtcStatus = new LtcInputTimeCodeStatusModel(control.Status.Video.Ltc);
            OptionSlot = new OptionSlotStatusModel(control.Status.Slots);
            // The terminal model gets the whole video status, while LtcStatus above gets only its
            // Ltc part.
            VideoTerminalsStatus = new VideoTerminalsStatusModel(control.Status.Video);
        }

        public override void Refresh()
        {
            UnitStatus.Refresh();
            AudioStatus.Refresh();
            DynamicRange.Refresh();
            LtcStatus.Refresh();
            OptionSlot.Refresh();
            VideoTerminalsStatus.Refresh();
        }

        public UnitStatusModel UnitStatus { get; }
        public AudioStatusModel AudioStatus { get; }
        public DynamicRangeNamesModel DynamicRange { get; }
        public LtcInputTimeCodeStatusModel LtcStatus { get; }
        public OptionSlotStatusModel OptionSlot { get; }
        public VideoTerminalsStatusModel VideoTerminalsStatus { get; }
    }
}
