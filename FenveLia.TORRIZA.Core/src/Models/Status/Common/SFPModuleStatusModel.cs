/*
 * Wraps one SFP module: its state, plus one A/D channel model per entry in the unit's list. All
 * channels are judged against the module's single set of thresholds. Refresh copies the state and
 * then refreshes each channel in list order.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// SFP モジュールのステータス: its state and the A/D readings of each channel.
    /// </summary>
    public class SFPModuleStatusModel : ModelBase<SFPModuleStatus>
    {
        public SFPModuleStatusModel(SFPModuleStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Every channel receives control.Thresholds, and channels are named by 1-based
            // position, so the third entry is "3".
            AdValues = control.AdValues.Select((value, i) => new SFPModuleAdValueStatusModel(value, control.Thresholds, $"{i + 1}")).ToList();
        }

        public override void Refresh()
        {
            Status = Control.Status;
            AdValues.ForEach(item => item.Refresh());
        }

        public List<SFPModuleAdValueStatusModel> AdValues { get; }

        private SFPMStatus _status;
        public SFPMStatus Status
        {
            get => _status;
            private set => SetProperty(ref _status, value);
        }
    }
}
