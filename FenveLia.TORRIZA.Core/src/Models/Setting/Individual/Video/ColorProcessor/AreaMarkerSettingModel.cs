/*
 * Mirrors an AreaMarker's display mode, blink flag and color as change-notifying properties.
 * Refresh copies the three values from the control into the properties. Each setter stores the
 * value and writes it back to the control only when SetProperty reports a change, so a refresh
 * that reads an unchanged value sends nothing back.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    public class AreaMarkerSettingModel : ModelBase<AreaMarker>
    {
        public AreaMarkerSettingModel(AreaMarker control, ProcessorLines? index = null) : base(control, index)
        {
        }

        /// <summary>
        /// Assigns through the setters rather than the fields, so listeners get change notices only
        /// for values that differ from the cached ones.
        /// </summary>
        public override void Refresh()
        {
            Display = Control.Display;
            Blink = Control.Blinked;
            Color = Control.Color;
        }

        private MarkerDisplay _display;

        public MarkerDisplay Display
        {
            get => _display;

            set
            {
                if (SetProperty(ref _display, value))
                {
                    Control.Display = value;
                }
            }
        }

        private bool _blink;

        public bool Blink
        {
            get => _blink;

            set
            {
                if (SetProperty(ref _blink, value))
                {
                    Control.Blinked = value;
                }
            }
        }

        private MarkerColor _color;

        public MarkerColor Color
        {
            get => _color;

            set
            {
                if (SetProperty(ref _color, value))
                {
                    Control.Color = value;
                }
            }
        }
    }
}
