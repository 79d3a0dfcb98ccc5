/*
 * Exposes the SyncCtrl settings of one native control block as typed properties. Every getter
 * reads the native field at the time of the call and casts it to int. It then turns it into an
 * enum through Helper.Int32ToEnum or bounds it through Helper.Clip. Every setter hands the field's
 * address to core.SetValue, adding bounds for the numeric ones. Nothing is cached, so the pointer
 * must stay valid for as long as the object is used.
 */
namespace FenveLia.Processor.Torriza
{
    using FenveLia.TORRIZA.Enums.Video;
    using System;

    public unsafe class Synchronizer
    {
        private CoreParameter core;
        /// <summary>
        /// Points into native memory owned by the creator; each property dereferences it, so no
        /// copy of the settings is held here.
        /// </summary>
        private unsafe TORRIZA_CONTROL_V2* param;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal Synchronizer(CoreParameter core, TORRIZA_CONTROL_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        /// <summary>
        /// 取得、設定処理
        /// </summary>
        public SynchronizerMode Mode
        {
            get
            {
                return Helper.Int32ToEnum<SynchronizerMode>((int)param->SyncCtrl.Mode);
            }
            set
            {
                // The enum value itself goes to core.SetValue with no bounds arguments, unlike the
                // numeric properties below.
                core.SetValue(&param->SyncCtrl.Mode, value);
            }
        }

        public InputSources InputSource
        {
            get
            {
                return Helper.Int32ToEnum<InputSources>((int)param->SyncCtrl.InputSource);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.InputSource, value);
            }
        }

        public LossModes LossMode
        {
            get
            {
                return Helper.Int32ToEnum<LossModes>((int)param->SyncCtrl.LossMode);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.LossMode, value);
            }
        }

        public LossColorMode LossColorMode
        {
            get
            {
                return Helper.Int32ToEnum<LossColorMode>((int)param->SyncCtrl.LossColorMode);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.LossColorMode, value);
            }
        }

        public int HPhase
        {
            get
            {
                // Uses only the first element of the HPhase array. It passes Helper.Clip the same
                // bounds, -2750 and 2750, that the setter passes, so reads and writes agree on the
                // range.
                return Helper.Clip((int)param->SyncCtrl.HPhase[0], -2750, 2750, 1);

            }
            set
            {
                core.SetValue(&param->SyncCtrl.HPhase[0], value, -2750, 2750, 1);
            }
        }

        public int VPhase
        {
            get
            {
                // Same pattern as HPhase with bounds -563 and 563, again on element 0 only.
                return Helper.Clip((int)param->SyncCtrl.VPhase[0], -563, 563, 1);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.VPhase[0], value, -563, 563, 1);
            }
        }

        public VideoOperateModes FormatDetectMode
        {
            get
            {
                return Helper.Int32ToEnum<VideoOperateModes>((int)param->SyncCtrl.FormatDetectMode);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.FormatDetectMode, value);
            }
        }

        public FormatStandard Standard
        {
            get
            {
                // Standard, FrameRate, Division, MappingStructure and HorizontalSize all come from
                // the nested InFormat block rather than directly from SyncCtrl.
                return Helper.Int32ToEnum<FormatStandard>((int)param->SyncCtrl.InFormat.Standard);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.InFormat.Standard, value);
            }
        }

        public FormatFrameRate FrameRate
        {
            get
            {
                return Helper.Int32ToEnum<FormatFrameRate>((int)param->SyncCtrl.InFormat.FrameRate);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.InFormat.FrameRate, value);
            }
        }

        public FormatDivision Division
        {
            get
            {
                return Helper.Int32ToEnum<FormatDivision>((int)param->SyncCtrl.InFormat.Division);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.InFormat.Division, value);
            }
        }

        public FormatMappingStructure MappingStructure
        {
            get
            {
                return Helper.Int32ToEnum<FormatMappingStructure>((int)param->SyncCtrl.InFormat.MappingStructure);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.InFormat.MappingStructure, value);
            }
        }

        public FormatHorizontalSize HorizontalSize
        {
            get
            {
                return Helper.Int32ToEnum<FormatHorizontalSize>((int)param->SyncCtrl.InFormat.HorizontalSize);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.InFormat.HorizontalSize, value);
            }
        }

        public bool FreezeEn
        {
            get
            {
                // Any nonzero native value reads as true.
                return Convert.ToBoolean(param->SyncCtrl.FreezeEn);
            }
            set
            {
                // Convert.ToInt32 maps true to 1 and false to 0, which fits the 0 to 1 bounds
                // passed alongside.
                core.SetValue(&param->SyncCtrl.FreezeEn, Convert.ToInt32(value), 0, 1, 1);
            }
        }

        public FreezeMode FreezeMode
        {
            get
            {
                return Helper.Int32ToEnum<FreezeMode>((int)param->SyncCtrl.FreezeMode);
            }
            set
            {
                core.SetValue(&param->SyncCtrl.FreezeMode, value);
            }
        }
    }
}
