/*
 * Caches the converter's delay mode and its horizontal and vertical delay adjustments, writing
 * each to the control when it changes. Refresh reads mode, horizontal and vertical from the
 * control in that order. HReset and VReset toggle an axis between 0 and the last non-zero value it
 * held.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class ConverterDelayModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public ConverterDelayModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control,index)
        {
        }

        private ConverterDelay _converterDelay;

        public override void Refresh()
        {
            ConverterDelay = Control.ConvertDelay;
            Horizontal = Control.AdjDelay_H;
            Vertical = Control.AdjDelay_V;
        }

        /// <summary>
        /// This unity value has no initializer, so it starts at 0 like the constant; HReset on a
        /// zero delay leaves it at 0 until some non-zero value has been set.
        /// </summary>
        private int _horizontalUnityValue ;
        private const int HorizontalInitValue = 0;
        private int _verticalUnityValue;
        private const int VerticalInitValue = 0;

        public void HReset()
        {
            // For example, after Horizontal = -3, HReset gives 0 and a second HReset restores -3.
            Horizontal = Horizontal == 0 ? _horizontalUnityValue : HorizontalInitValue;
            
        }

        public void VReset()
        {
            Vertical = Vertical == 0 ? _verticalUnityValue : VerticalInitValue;
        }

        public ConverterDelay ConverterDelay
        {
            get => _converterDelay;
            set
            {
                if (SetProperty(ref _converterDelay, value))
                {
                    Control.ConvertDelay = value;
                }
            }
        }

        private int _horizontal=HorizontalInitValue;

        public int Horizontal
        {
            get => _horizontal;
            set
            {
                if (SetProperty(ref _horizontal, value))
                {
                    // The literal 0 here matches HorizontalInitValue, and zero is never
                    // remembered.
                    if (value != 0)           
                        _horizontalUnityValue = value;
                    Control.AdjDelay_H = value;
                }
            }
        }

        private int _vertical=VerticalInitValue;
        public int Vertical
        {
            get => _vertical;
            set
            {
                if (SetProperty(ref _vertical, value))
                {
                    if (value != 0)           
                        _verticalUnityValue = value;
                    Control.AdjDelay_V = value;
                }
            }
        }
    }
}
