/*
 * Top of the status tree for a Parameter: one common status model plus individual models for lines
 * FS1 and FS2. Both individual models are built from the same control.Status.Video and are told
 * apart only by their line. Refresh refreshes the common part first, then each individual one.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status
{
    public class StatusParameterModel : ModelBase<Parameter>
    {
        public StatusParameterModel( Parameter control, ProcessorLines? index = null )
            :base(control, index)
        {
            this.Common = new CommonStatusModel( control, index );
            // Fixed at construction with only FS1 and FS2, so looking up any other ProcessorLines
            // key with the indexer throws KeyNotFoundException.
            this.Individuals = new Dictionary<ProcessorLines, IndividualStatusModel>()
            {
                { ProcessorLines.FS1, new IndividualStatusModel( control.Status.Video, ProcessorLines.FS1 ) },
                { ProcessorLines.FS2, new IndividualStatusModel( control.Status.Video, ProcessorLines.FS2 ) }
            };
        }

        public override void Refresh()
        {
            this.Common.Refresh();
            this.Individuals.ForEach( pair => pair.Value.Refresh() );
        }

        public CommonStatusModel Common { get; }
        public Dictionary<ProcessorLines, IndividualStatusModel> Individuals { get; }
    }
}
