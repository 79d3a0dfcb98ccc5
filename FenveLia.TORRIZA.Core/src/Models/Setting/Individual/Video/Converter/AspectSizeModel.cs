/*
 * Holds the converter's horizontal and vertical size, where 1000 is the starting value for both,
 * and toggles each axis between 1000 and its last other value. Setters remember any value other
 * than 1000 and write to the control on change, and Refresh reads both sizes back.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class AspectSizeModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public AspectSizeModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control, index)
        {
        }

        private int _horizontalUnityValue = 1000;
        private const int HorizontalInitValue = 1000;
        private int _verticalUnityValue = 1000;
        private const int VerticalInitValue = 1000;


        public override void Refresh()
        {
            Horizontal = Control.Hsize;
            Vertical = Control.Vsize;
        }

        public void ResetH()
        {
            // The literal 1000 matches HorizontalInitValue: with Horizontal at 1200, ResetH sets
            // 1000 and a second call restores 1200.
            Horizontal = Horizontal == 1000 ? _horizontalUnityValue : 1000;
            
        }

        public void ResetV()
        {
            Vertical = Vertical == 1000 ? _verticalUnityValue : 1000;
        }

        private int _horizontal = HorizontalInitValue;

        public int Horizontal
        {
            get => _horizontal;
            set
            {
                if (SetProperty(ref _horizontal, value))
                {
                    // 1000 itself is never remembered, so the toggle has a value other than 1000
                    // to go back to.
                    if (value != 1000)           
                        _horizontalUnityValue = value;
                    Control.Hsize = value;
                }
            }
        }

        private int _vertical = VerticalInitValue;

        public int Vertical
        {
            get => _vertical;
            set
            {
                if (SetProperty(ref _vertical, value))
                {
                    if (value != 1000)           
                        _verticalUnityValue = value;

                    Control.Vsize = value;
                }
            }
        }
    }
}
