/*
 * Groups the converter's filter coefficient with separate horizontal and vertical advanced
 * anti-alias settings, all for one processor line. The two child models wrap sub-objects of the
 * same converter control, and Refresh pulls the coefficient first and then refreshes each child.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class AdvancedAntiAliasBlockModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public AdvancedAntiAliasBlockModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) :
            base(control, index)
        {
            // Requires a non-null control, since its AdvancedAntiAliasH and AdvancedAntiAliasV
            // members are read directly here; both children get the same line index.
            Horizontal = new AdvancedAntiAliasSettingModel(control.AdvancedAntiAliasH,index);
            Vertical = new AdvancedAntiAliasSettingModel(control.AdvancedAntiAliasV,index);
        }

        private AntiAliasFilterType _filterCoef;

        public override void Refresh()
        {
            FilterCoef = Control.FilterCoef;
            Horizontal.Refresh();
            Vertical.Refresh();
        }

        public AntiAliasFilterType FilterCoef
        {
            get => _filterCoef;
            set
            {
                if (SetProperty(ref _filterCoef, value))
                {
                    Control.FilterCoef = value;
                }
            }
        }

        public AdvancedAntiAliasSettingModel Horizontal { get; }

        public AdvancedAntiAliasSettingModel Vertical { get; }
    }
}
