/*
 * Holds mode, frequency and level for one direction of advanced anti-aliasing, mirroring an
 * AdvancedAntiAlias control. Each setter stores the value and writes it to the control only when
 * SetProperty reports a change, and Refresh copies the control's current values in through those
 * same setters.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class AdvancedAntiAliasSettingModel : ModelBase<FenveLia.Processor.Torriza.AdvancedAntiAlias>
    {
        public AdvancedAntiAliasSettingModel(AdvancedAntiAlias control, ProcessorLines? index = null) : base(control,index)
        {
        }

        private AntiAliasMode _mode;
        private AntiAliasFrequency _frequency;
        private AntiAliasLevel _level;

        public override void Refresh()
        {
            // A null control leaves the cached values untouched, so Refresh does nothing for a
            // model built without a control.
            if (Control != null)
            {
                Mode = Control.Mode;
                Frequency = Control.Frequency;
                Level = Control.Level;
            }
        }

        public AntiAliasMode Mode
        {
            get => _mode;
            set
            {
                // Writing back only on a change keeps a Refresh that reads an unchanged value from
                // echoing it to the control.
                if (SetProperty(ref _mode, value))
                {
                    Control.Mode = value;
                }
            }
        }

        public AntiAliasFrequency Frequency
        {
            get => _frequency;
            set
            {
                if (SetProperty(ref _frequency, value))
                {
                    Control.Frequency = value;
                }
            }
        }

        public AntiAliasLevel Level
        {
            get => _level;
            set
            {
                if (SetProperty(ref _level, value))
                {
                    Control.Level = value;
                }
            }
        }
    }
}
