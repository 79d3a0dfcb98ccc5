/*
 * Keeps the converter's left, right, top and bottom crop amounts, clamps requested values so
 * opposing crops leave room in the picture, and can toggle each side between zero and its last
 * non-zero value. CalcLeft, CalcRight, CalcTop and CalcBottom clamp against the opposite side
 * through LimitedCrop and then assign through the property setters, which cache the value,
 * remember it for the toggle and write it to the control. Refresh reads the four amounts back from
 * the control.
 */
using System;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class AspectCropModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public AspectCropModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control,index)
        {
        }

        public override void Refresh()
        {
            Left = Control.CrpL;
            Right = Control.CrpR;
            Top = Control.CrpT;
            Bottom = Control.CrpB;
        }

        /// <summary>
        /// Caps a side's crop at half the limit minus the opposite side and a fixed margin, using
        /// integer division: limit 1920, other 100, constant 2 gives 960 - 100 - 2 = 858, so a
        /// value of 900 returns (true, 858) and 800 returns (false, 800). Item1 says whether
        /// clamping happened.
        /// </summary>
        private Tuple<bool, int> LimitedCrop(int value, int other, int limit, int constant)
        {
            var limited = limit / 2 - other - constant;
            return value <= limited ? Tuple.Create(false, value) : Tuple.Create(true, limited);
        }

        /// <summary>
        /// Horizontal sides reserve a margin of 2 and vertical sides a margin of 1 when clamping.
        /// </summary>
        private Tuple<bool, int> LimitedCropHorizontal(int value, int otherSide, int limit)
        {
            return LimitedCrop(value, otherSide, limit, 2);
        }
        private Tuple<bool, int> LimitedCropVertical(int value, int otherSide, int limit)
        {
            return LimitedCrop(value, otherSide, limit,1);
        }

        public void CalcLeft(int value, int limit)
        {
            var limitedData = LimitedCropHorizontal(value, Right, limit);
            Left = limitedData.Item2;
            // When the value was clamped, a change notice for Left is raised explicitly, so bound
            // views showing the requested value pick up the clamped one even if the setter found
            // nothing to change.
            if (limitedData.Item1) RaisePropertyChanged(nameof(Left));
        }

        public void CalcRight(int value, int limit)
        {
            var limitedData = LimitedCropHorizontal(value, Left, limit);
            Right = limitedData.Item2;
            if (limitedData.Item1) RaisePropertyChanged(nameof(Right));
        }

        public void CalcTop(int value, int limit)
        {
            // Top is limited against the current Bottom; with limit 1080 and Bottom 40, the cap is
            // 540 - 40 - 1 = 499.
            var limitedData = LimitedCropVertical(value, Bottom, limit);
            Top = limitedData.Item2;
            if (limitedData.Item1)
                RaisePropertyChanged(nameof(Top));
        }

        public void CalcBottom(int value, int limit)
        {
            var limitedData = LimitedCropVertical(value, Top, limit);
            Bottom = limitedData.Item2;
            if (limitedData.Item1)
                RaisePropertyChanged(nameof(Bottom));
        }

        private int _left;
        private const int LeftInitValue = 0;
        /// <summary>
        /// Each unity field holds the most recent non-zero value of its side and starts at zero, so
        /// until a non-zero crop has been set the Reset methods keep zero at zero.
        /// </summary>
        private int _leftUnityValue = LeftInitValue;
        private int _right;
        private const int RightInitValue = 0;
        private int _rightUnityValue = RightInitValue;
        private int _top;
        private const int TopInitValue = 0;
        private int _topUnityValue = TopInitValue;
        private int _bottom;
        private const int BottomInitValue = 0;
        private int _bottomUnityValue = BottomInitValue;

        public void ResetL()
        {
            // Toggles: a non-zero Left goes to 0, and a zero Left goes back to the remembered
            // value; after Left = 12, ResetL gives 0 and a second ResetL gives 12.
            Left = Left == 0 ? _leftUnityValue : LeftInitValue;
        }

        public void ResetR()
        {
            Right = Right == 0 ? _rightUnityValue : RightInitValue;
        }

        public void ResetT()
        {
            Top = Top == 0 ? _topUnityValue : TopInitValue;
        }

        public void ResetB()
        {
            Bottom = Bottom == 0 ? _bottomUnityValue : BottomInitValue;
        }


        public int Left
        {
            get => _left;
            set
            {
                if (SetProperty(ref _left, value))
                {
                    // Zero is never remembered, so once a non-zero crop has been set the toggle
                    // has a non-zero value to restore.
                    if (value != LeftInitValue)           
                        _leftUnityValue = value;
                    
                    // Any exception from writing to the control is caught and dropped, so _left
                    // and the unity value keep the new value whether or not the control accepted
                    // it.
                    try
                    {
                        Control.CrpL = value;
                    }
                    catch {}
                }
            }
        }

        public int Right
        {
            get => _right;
            set
            {
                if (SetProperty(ref _right, value))
                {
                    if (value != RightInitValue)           
                        _rightUnityValue = value;

                    try
                    {
                        Control.CrpR = value;
                    }
                    catch { }
                }
            }
        }

        public int Top
        {
            get => _top;
            set
            {
                if (SetProperty(ref _top, value))
                {
                    if (value != TopInitValue)           
                        _topUnityValue = value;

                    try
                    {
                        Control.CrpT = value;
                    }
                    catch { }
                }
            }
        }

        public int Bottom
        {
            get => _bottom;
            set
            {
                if (SetProperty(ref _bottom, value))
                {
                    if (value != BottomInitValue)           
                        _bottomUnityValue = value;

                    try
                    {
                        Control.CrpB = value;
                    }
                    catch { }
                }
            }
        }
    }
}
