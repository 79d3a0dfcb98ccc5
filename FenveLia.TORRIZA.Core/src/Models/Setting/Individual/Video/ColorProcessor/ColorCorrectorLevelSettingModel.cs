/*
 * Holds the red, green, blue and offset values of one color correction component and writes each
 * change to that component. Each channel keeps three numbers: the current value, a fixed initial
 * value chosen by the correction mode, and a unity value that remembers the last value set other
 * than the initial one. The reset methods use the initial and remembered values to toggle a
 * channel between them. Refresh reads all four channels from the component through the setters, so
 * refreshed values also update the remembered ones.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    public class ColorCorrectorLevelSettingModel : ModelBase<ColorCorrectionComponent>
    {
        protected ColorCorrectionMode CorrectionMode { get; }
        /// <summary>
        /// Initial values are readonly and set once in the constructor; the unity values start
        /// equal to them and only the property setters change them afterwards.
        /// </summary>
        private readonly int _rLevelInitValue;
        private int _rLevelUnityValue;
        private int _rLevel;
        private readonly int _gLevelInitValue;
        private int _gLevelUnityValue;
        private int _gLevel;
        private readonly int _bLevelInitValue;
        private int _bLevelUnityValue;
        private int _bLevel;
        private readonly int _offsetInitValue;
        private int _offsetUnityValue;
        private int _offset;

        public ColorCorrectorLevelSettingModel(ColorCorrectionComponent control,
            ColorCorrectionMode mode, ProcessorLines? index = null) : base(control, index)
        {
            CorrectionMode = mode;
            // Differential mode starts the three channels at 1000 and the offset at 0; every other
            // mode starts the channels at 0 and the offset at 1000. Fields are set directly, so
            // nothing is written to the control during construction.
            switch (mode)
            {
                case ColorCorrectionMode.Differential:
                    _rLevelInitValue = 1000;
                    _rLevel = _rLevelInitValue;
                    _rLevelUnityValue = _rLevelInitValue;
                    _gLevelInitValue = 1000;
                    _gLevel = _gLevelInitValue;
                    _gLevelUnityValue = _gLevelInitValue;
                    _bLevelInitValue = 1000;
                    _bLevel = _bLevelInitValue;
                    _bLevelUnityValue = _bLevelInitValue;
                    _offsetInitValue = 0;
                    _offset = _offsetInitValue;
                    _offsetUnityValue = _offsetInitValue;
                    break;
                default:
                    _rLevelInitValue = 0;
                    _rLevel = _rLevelInitValue;
                    _rLevelUnityValue = _rLevelInitValue;
                    _gLevelInitValue = 0;
                    _gLevel = _gLevelInitValue;
                    _gLevelUnityValue = _gLevelInitValue;
                    _bLevelInitValue = 0;
                    _bLevel = _bLevelInitValue;
                    _bLevelUnityValue = _bLevelInitValue;
                    _offsetInitValue = 1000;
                    _offset = _offsetInitValue;
                    _offsetUnityValue = _offsetInitValue;
                    break;
            }
        }

        /// <summary>
        /// Order is red, green, blue, then offset; each goes through its setter, which writes back
        /// to Control only when the value differs from the cached one.
        /// </summary>
        public override void Refresh()
        {
            RLevel = Control.Red;
            GLevel = Control.Green;
            BLevel = Control.Blue;
            Offset = Control.Offset;
        }

        /// <summary>
        /// Example in Differential mode: after RLevel is set to 850, a reset gives 1000 and a
        /// second reset gives 850 again; if only 1000 was ever set, the reset leaves 1000 in place.
        /// </summary>
        public void RLevelReset()
        {
            RLevel = RLevel == _rLevelInitValue ? _rLevelUnityValue : _rLevelInitValue;
        }

        public void GLevelReset()
        {
            GLevel = GLevel == _gLevelInitValue ? _gLevelUnityValue : _gLevelInitValue;
        }

        public void BLevelReset()
        {
            BLevel = BLevel == _bLevelInitValue ? _bLevelUnityValue : _bLevelInitValue;
        }

        /// <summary>
        /// Same toggle as the channel resets, applied to Offset.
        /// </summary>
        public void GroupAdjustReset()
        {
            Offset = Offset == _offsetInitValue ? _offsetUnityValue : _offsetInitValue;
        }

        public int RLevel
        {
            get => _rLevel;
            set
            {
                // A value equal to the initial one is not remembered, so the toggle target
                // survives a reset to the initial value.
                if (SetProperty(ref _rLevel, value))
                {
                    if (value != _rLevelInitValue)
                    {
                        _rLevelUnityValue = value;
                    }
                    Control.Red = value;
                }
            }
        }

        public int GLevel
        {
            get => _gLevel;
            set
            {
                if (SetProperty(ref _gLevel, value))
                {
                    if (value != _gLevelInitValue)
                    {
                        _gLevelUnityValue = value;
                    }
                    Control.Green = value;
                }
            }
        }

        public int BLevel
        {
            get => _bLevel;
            set
            {
                if (SetProperty(ref _bLevel, value))
                {
                    if (value != _bLevelInitValue)
                    {
                        _bLevelUnityValue = value;
                    }
                    Control.Blue = value;
                }
            }
        }

        public int Offset
        {
            get => _offset;
            set
            {
                if (SetProperty(ref _offset, value))
                {
                    if (value != _offsetInitValue)
                    {
                        _offsetUnityValue = value;
                    }
                    Control.Offset = value;
                }
            }
        }
    }
}
