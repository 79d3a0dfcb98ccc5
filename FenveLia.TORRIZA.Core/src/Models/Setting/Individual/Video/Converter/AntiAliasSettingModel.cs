/*
 * Tracks the converter's horizontal and vertical anti-alias settings as cached values that write
 * through to the converter control when changed. Refresh reads both from the control, and any
 * value that differs from the cache is written back through the setter.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class AntiAliasSettingModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public AntiAliasSettingModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control, index)
        {
        }

        /// <summary>
        /// Both directions start at Moderate until the first Refresh, so a control already
        /// reporting Moderate triggers no write for that direction.
        /// </summary>
        private AntiAlias _horizontal = AntiAlias.Moderate;

        private AntiAlias _vertical = AntiAlias.Moderate;

        public override void Refresh()
        {
            Horizontal = Control.HorizontalAntiAlias;
            Vertical = Control.VerticalAntiAlias;
        }

        public AntiAlias Horizontal
        {
            get => _horizontal;
            set
            {
                if (SetProperty(ref _horizontal, value))
                {
                    Control.HorizontalAntiAlias = value;
                }
            }
        }

        public AntiAlias Vertical
        {
            get => _vertical;
            set
            {
                if (SetProperty(ref _vertical, value))
                {
                    Control.VerticalAntiAlias = value;
                }
            }
        }
    }
}
