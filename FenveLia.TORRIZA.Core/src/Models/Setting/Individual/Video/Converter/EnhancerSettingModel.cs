/*
 * Holds one direction of a converter enhancer: an on/off switch and high, middle and low frequency
 * amounts. The setters cache each value, remember any frequency amount other than its starting
 * value of 1, and write to the control on change, while Refresh reads all four from the control.
 * The three Reset methods toggle a frequency between 1 and its remembered value.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class EnhancerSettingModel : ModelBase<FenveLia.Processor.Torriza.ConverterEnhancer>
    {
        public EnhancerSettingModel(FenveLia.Processor.Torriza.ConverterEnhancer control, ProcessorLines? index = null) : base(control,index)
        {
        }

        private bool _enabled;

        private  const int HighInitValue = 1;
        private int _highUnityValue = HighInitValue;
        private  const int MiddleInitValue = 1;
        private int _middleUnityValue = MiddleInitValue;
        private const int LowInitValue = 1;
        private int _lowUnityValue = LowInitValue;

        public override void Refresh()
        {
            // A null control, which EnhancerBlockModel passes when its converter is null, leaves
            // every cached value as it was.
            if (Control != null)
            {
                Enabled = Control.EnhanceEnabled;
                High = Control.HighFrequency;
                Middle = Control.MediumFrequency;
                Low = Control.LowFrequency;
            }
        }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                if (SetProperty(ref _enabled, value))
                {
                    Control.EnhanceEnabled = value;
                }
            }
        }

        private int _high = HighInitValue;

        public int High
        {
            get => _high;
            set
            {
                if (SetProperty(ref _high, value))
                {
                    // A value of 1 is never remembered, so HighReset can return to the last other
                    // value.
                    if (value != HighInitValue)           
                        _highUnityValue = value;
                    Control.HighFrequency = value;
                }
            }
        }

        private int _middle = MiddleInitValue;

        public int Middle
        {
            get => _middle;
            set
            {
                if (SetProperty(ref _middle, value))
                {
                    if (value != MiddleInitValue)           
                        _middleUnityValue = value;

                    Control.MediumFrequency = value;
                }
            }
        }

        private int _low = LowInitValue;

        public int Low
        {
            get => _low;
            set
            {
                if (SetProperty(ref _low, value))
                {
                    if (value != LowInitValue)
                        _lowUnityValue = value;

                    Control.LowFrequency = value;
                }
            }
        }

        public void HighReset()
        {
            // The literal 1 equals HighInitValue: with High at 4, HighReset sets 1 and a second
            // call sets 4. Before any other value is set, the remembered value is 1 and the toggle
            // keeps High at 1.
            High = High == 1 ? _highUnityValue : HighInitValue;
        }

        public void MiddleReset()
        {
            Middle = Middle == 1 ? _middleUnityValue : MiddleInitValue;
        }

        public void LowReset()
        {
            Low = Low == 1 ? _lowUnityValue : LowInitValue;
        }
    }
}
