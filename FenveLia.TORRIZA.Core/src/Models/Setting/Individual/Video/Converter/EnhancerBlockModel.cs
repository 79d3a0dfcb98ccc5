/*
 * Groups horizontal and vertical enhancer settings for one converter and refreshes both,
 * horizontal first.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class EnhancerBlockModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public EnhancerBlockModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control,index)
        {
            // The null-conditional access lets a null control produce children with a null
            // control, whose Refresh then does nothing.
            Horizontal = new EnhancerSettingModel(control?.HorizontalEnhance, index);
            Vertical = new EnhancerSettingModel(control?.VerticalEnhance, index);
        }

        public override void Refresh()
        {
            Horizontal.Refresh();
            Vertical.Refresh();
        }

        public EnhancerSettingModel Horizontal { get; }

        public EnhancerSettingModel Vertical { get; }
    }
}
