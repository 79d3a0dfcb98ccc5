using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Common;
using FenveLia.TORRIZA.Core.Models.Setting.Individual;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting
{
    /// <summary>
    /// Holds the common settings, one individual setting per line (FS1 and FS2), the event
    /// memory and one event trigger per line, and refreshes them together.
    /// </summary>
    public class SettingParameterModel : ModelBase<Parameter>
    {
        /// <summary>
        /// unitControl carries the event memory load and save; without it they do nothing.
        /// </summary>
        public SettingParameterModel(Parameter control, ProcessorLines? index = null, UnitControl unitControl = null)
            : base(control, index)
        {
            this.Common = new CommonSettingModel(control);
            this.Individuals = new Dictionary<ProcessorLines, IndividualSettingModel>()
            {
                { ProcessorLines.FS1, new IndividualSettingModel(control.VideoProcess, ProcessorLines.FS1) },
                { ProcessorLines.FS2, new IndividualSettingModel(control.VideoProcess, ProcessorLines.FS2) }
            };
            this.Event = new EventMemoryModel(control.UnitSetting.UnitEvn, unitControl);
            this.EventTriggers = new Dictionary<ProcessorLines, EventTriggerModel>()
            {
                { ProcessorLines.FS1, new EventTriggerModel(control.EventTriggers[0], ProcessorLines.FS1) },
                { ProcessorLines.FS2, new EventTriggerModel(control.EventTriggers[1], ProcessorLines.FS2) }
            };
        }

        public override void Refresh()
        {
            this.Common.Refresh();
            this.Individuals.ForEach(pair => pair.Value.Refresh());
            this.Event.Refresh();
            this.EventTriggers.ForEach(pair => pair.Value.Refresh());
        }

        public CommonSettingModel Common { get; }
        public Dictionary<ProcessorLines, IndividualSettingModel> Individuals { get; }
        public EventMemoryModel Event { get; }
        public Dictionary<ProcessorLines, EventTriggerModel> EventTriggers { get; }
    }
}
