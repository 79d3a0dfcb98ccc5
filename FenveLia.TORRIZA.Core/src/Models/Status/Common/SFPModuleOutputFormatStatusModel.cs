/*
 * Gives SFP output format status its own model type, passing control, name and optional line index
 * unchanged to the shared video format base.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    public class SFPModuleOutputFormatStatusModel : VideoFormatStatusModelBase
    {
        public SFPModuleOutputFormatStatusModel(SFPC4OutputFormatStatus control, string name, ProcessorLines? index = null)
            : base(control, name, index)
        {
        }
    }
}
