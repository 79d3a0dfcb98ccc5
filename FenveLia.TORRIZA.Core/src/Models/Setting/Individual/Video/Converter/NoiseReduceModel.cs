/*
 * Mirrors the converter's noise filter: an enable flag and red, green and blue filter levels, each
 * written to the control when it changes. Each level also remembers the last value it held other
 * than the initial 8. The R/G/B reset methods toggle a level between 8 and that remembered value.
 * Refresh pulls all four values from the control through the setters. A level read from the
 * control that differs from what is stored, and is not 8, therefore also becomes the remembered
 * value.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Mvvm;
using System;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    /// <summary>
    /// ノイズリダクションのモデルクラス
    /// </summary>
    public class NoiseReduceModel : ModelBase<Processor.Torriza.Converter>
    {
        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        private bool _enable;

        /// <summary>
        /// 赤レベル
        /// </summary>
        private const int RFilterLevelInitValue = 8;

        /// <summary>
        /// 緑レベル
        /// </summary>
        private const int GFilterLevelInitValue = 8;

        /// <summary>
        /// 青レベル
        /// </summary>
        private const int BFilterLevelInitValue = 8;

        /// <summary>
        /// Rデフォルト値
        /// </summary>
        private int _rFilterLevelUnityValue = RFilterLevelInitValue;
        /// <summary>
        /// R値
        /// </summary>
        private int _rFilterLevel = RFilterLevelInitValue;

        /// <summary>
        /// Gデフォルト値
        /// </summary>
        private int _gFilterLevelUnityValue = GFilterLevelInitValue;
        /// <summary>
        /// G値
        /// </summary>
        private int _gFilterLevel = GFilterLevelInitValue;

        /// <summary>
        /// Bデフォルト値
        /// </summary>
        private int _bFilterLevelUnityValue = BFilterLevelInitValue;
        /// <summary>
        /// B値
        /// </summary>
        private int _bFilterLevel = BFilterLevelInitValue;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public NoiseReduceModel(Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control,index)
        {

        }
        #endregion
        #region Public Method

        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // Each value passes through its setter. A changed level updates its remembered value,
            // except when it is 8, and is written back to the control.
            Enable = Control.NoiseFilterEnabled;
            RFilterLevel = Control.NoiseFilterRedLevel;
            GFilterLevel = Control.NoiseFilterGreenLevel;
            BFilterLevel = Control.NoiseFilterBlueLevel;
        }

        /// <summary>
        /// Rレベルのリセット
        /// </summary>
        public void RLevelReset()
        {
            // Toggles between 8 and the remembered value. Trace: with the level at 5, reset sets 8
            // and the remembered value stays 5, because 8 is never recorded. A second reset sees 8
            // and restores 5. If no other value was ever set, the remembered value is still 8, so
            // reset assigns 8 and nothing changes.
            RFilterLevel = RFilterLevel == RFilterLevelInitValue ? _rFilterLevelUnityValue : RFilterLevelInitValue;
        }

        /// <summary>
        /// Gレベルのリセット
        /// </summary>
        public void GLevelReset()
        {
            // The same toggle as red, using the green remembered value.
            GFilterLevel = GFilterLevel == GFilterLevelInitValue ? _gFilterLevelUnityValue : GFilterLevelInitValue;
        }

        /// <summary>
        /// Bレベルのリセット
        /// </summary>
        public void BLevelReset()
        {
            // The same toggle as red, using the blue remembered value.
            BFilterLevel = BFilterLevel == BFilterLevelInitValue ? _bFilterLevelUnityValue : BFilterLevelInitValue;
        }
        #endregion

        #region Properties

        /// <summary>
        /// 有効無効フラグ
        /// </summary>
        public bool Enable
        {
            get => _enable;
            set
            {
                if (SetProperty(ref _enable, value))
                {
                    // Written only on a change. The levels keep their values while the filter is
                    // disabled.
                    Control.NoiseFilterEnabled = value;
                }
            }
        }

        /// <summary>
        /// 赤
        /// </summary>
        public int RFilterLevel
        {
            get => _rFilterLevel;
            set
            {
                if (SetProperty(ref _rFilterLevel, value))
                {
                    // The initial value is never recorded, so a reset to 8 does not overwrite the
                    // value the next reset must restore.
                    if(value != RFilterLevelInitValue)
                    {
                        _rFilterLevelUnityValue = value;
                    }
                    // The control always gets the new level, including 8. Only the remembered
                    // value skips 8.
                    Control.NoiseFilterRedLevel = value;
                }
            }

        }

        /// <summary>
        /// 緑
        /// </summary>
        public int GFilterLevel
        {
            get => _gFilterLevel;
            set
            {
                if (SetProperty(ref _gFilterLevel, value))
                {
                    if (value != GFilterLevelInitValue)
                    {
                        _gFilterLevelUnityValue = value;
                    }
                    Control.NoiseFilterGreenLevel = value;
                }
            }

        }

        /// <summary>
        /// 青
        /// </summary>
        public int BFilterLevel
        {
            get => _bFilterLevel;
            set
            {
                if (SetProperty(ref _bFilterLevel, value))
                {
                    if (value != BFilterLevelInitValue)
                    {
                        // As with red and green, any value other than 8 becomes the value a blue
                        // reset returns to.
                        _bFilterLevelUnityValue = value;
                    }
                    Control.NoiseFilterBlueLevel = value;
                }
            }

        }
        #endregion
    }
}
