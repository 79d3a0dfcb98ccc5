/*
 * Copies an option slot's two FPGA version strings from the unit on each Refresh. The constructor
 * stores nothing, so both properties hold null until the first Refresh.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// モジュール情報: the FPGA versions of an option-slot module.
    /// </summary>
    public class SlotInfoModel : ModelBase<SlotInfo>
    {
        public SlotInfoModel(SlotInfo control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            // The versions are taken exactly as the unit gives them; no parsing or formatting
            // happens here.
            Fpga1 = Control.FPGA1Version;
            Fpga2 = Control.FPGA2Version;
        }

        private string _fpga1;
        public string Fpga1
        {
            get => _fpga1;
            private set => SetProperty(ref _fpga1, value);
        }

        private string _fpga2;
        public string Fpga2
        {
            get => _fpga2;
            private set => SetProperty(ref _fpga2, value);
        }
    }
}
