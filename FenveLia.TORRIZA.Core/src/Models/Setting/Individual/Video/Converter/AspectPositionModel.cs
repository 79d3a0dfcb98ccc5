/*
 * Holds the converter's horizontal and vertical picture position, clamps requested positions into
 * a range centred on zero, and toggles each axis between zero and its last non-zero value. CalcH
 * and CalcV clamp through CalcPosition and assign through the setters, which remember non-zero
 * values and write to the control; Refresh reads both axes back.
 */
using System;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class AspectPositionModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public AspectPositionModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control, index)
        {
        }

        public override void Refresh()
        {
            Horizontal = Control.Hpos;
            Vertical = Control.Vpos;
        }

        /// <summary>
        /// Clamps to the range from -limit/2 to limit/2 with integer division: for limit 1000, -700
        /// returns (true, -500), 600 returns (true, 500) and 200 returns (false, 200). Item1 marks
        /// a clamped result.
        /// </summary>
        private Tuple<bool, int> CalcPosition(int value, int limit)
        {
            var half = limit / 2;
            var maxValidate = half * -1;
            if (maxValidate > value)
            {
                return Tuple.Create(true, maxValidate);
            }

            if (half < value)
            {
                return Tuple.Create(true, half);
            }

            return Tuple.Create(false, value);
        }

        public void CalcH(int value, int limit)
        {
            var calcValue = CalcPosition(value, limit);
            Horizontal = calcValue.Item2;
            // The extra notice after clamping lets views that showed the out-of-range request show
            // the clamped value even if the setter raised nothing.
            if (calcValue.Item1) RaisePropertyChanged(nameof(Horizontal));
        }

        public void CalcV(int value, int limit)
        {
            var calcValue = CalcPosition(value, limit);
            Vertical = calcValue.Item2;
            if (calcValue.Item1) RaisePropertyChanged(nameof(Vertical));
        }

        private int _horizontal;
        private  const int HorizontalInitValue = 0;
        private int _horizontalUnityValue = HorizontalInitValue;
        private int _vertical;
        private const int VerticalInitValue = 0;
        private int _verticalUnityValue = VerticalInitValue;

        public void ResetH()
        {
            // With Horizontal at 30, ResetH sets 0, and calling it again restores 30. Before any
            // non-zero value is set, the remembered value is 0, so the toggle leaves 0 unchanged.
            Horizontal = Horizontal == 0 ? _horizontalUnityValue : HorizontalInitValue;
            
        }

        public void ResetV()
        {
            Vertical = Vertical == 0 ? _verticalUnityValue : VerticalInitValue;
        }


        public int Horizontal
        {
            get => _horizontal;
            set
            {
                if (SetProperty(ref _horizontal, value))
                {
                    if (value != HorizontalInitValue)           
                        _horizontalUnityValue = value;
                    Control.Hpos = value;
                }
            }
        }

        public int Vertical
        {
            get => _vertical;
            set
            {
                if (SetProperty(ref _vertical, value))
                {
                    if (value != VerticalInitValue)           
                        _verticalUnityValue = value;

                    Control.Vpos = value;
                }
            }
        }
    }
}
