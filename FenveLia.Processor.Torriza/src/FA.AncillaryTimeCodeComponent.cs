/*
 * Exposes one time-code generator's settings as typed properties, using its own parameter block
 * plus a trigger element that can be shared. The generator fields live in param, while Reset and
 * Preset live in trig arrays indexed by index. As a result, two components on the same trigger
 * element touch different slots. Integer properties clamp on read and throw on out-of-range
 * writes, with the same bounds both ways.
 */
using FenveLia.TORRIZA.Enums.Ancillary;
using System;

namespace FenveLia.Processor.Torriza
{
    public class AncillaryTimeCodeComponent
    {
        private CoreParameter core;
        private unsafe TORRIZA_TCG_V2* param;
        private unsafe TORRIZA_TCG_TRIGGER_V2* trig;
        /// <summary>
        /// Slot in the trigger RESET and PRESET arrays. The horizontal demux passes 0 for LTC and 1
        /// for VITC.
        /// </summary>
        private int index;
        internal unsafe AncillaryTimeCodeComponent(CoreParameter core, TORRIZA_TCG_V2* param, TORRIZA_TCG_TRIGGER_V2* trig, int index)
        {
            this.core = core;
            this.param = param;
            this.trig = trig;
            this.index = index;
        }

        public unsafe TimeCodeSource Source
        {
            get
            {
                return Helper.Int32ToEnum<TimeCodeSource>(param->SRC);
            }
            set
            {
                core.SetValue(&param->SRC, value);
            }
        }
        public unsafe TimeCodeSourceLossMode LossMode
        {
            get
            {
                return Helper.Int32ToEnum<TimeCodeSourceLossMode>(param->BLACK);
            }
            set
            {
                core.SetValue(&param->BLACK, value);
            }
        }
        public unsafe TimeCodeToggleSwitch Start
        {
            get
            {
                return Helper.Int32ToEnum<TimeCodeToggleSwitch>(param->RUNGEN);
            }
            set
            {
                core.SetValue(&param->RUNGEN, value);
            }
        }
        public unsafe int FrameAdjust
        {
            get
            {
                // A stored 20 reads as 16 and -30 reads as -16. Writing either value throws
                // ArgumentOutOfRangeException.
                return Helper.Clip(param->FRMPHS, -16, 16, 1);
            }
            set
            {
                core.SetValue(&param->FRMPHS, value, -16, 16, 1);
            }
        }
        public unsafe int Reset
        {
            get
            {
                // Only this component's slot of RESET is read or written, so the other component's
                // slot in the same trigger element stays untouched.
                return Helper.Clip(trig->RESET[index], 0, 7, 1);
            }
            set
            {
                core.SetValue(&trig->RESET[index], value, 0, 7, 1);
            }
        }
        public unsafe int Preset
        {
            get
            {
                return Helper.Clip(trig->PRESET[index], 0, 7, 1);
            }
            set
            {
                core.SetValue(&trig->PRESET[index], value, 0, 7, 1);
            }
        }
        public unsafe int EditHH
        {
            get
            {
                return Helper.Clip(param->HH, 0, 23, 1);
            }
            set
            {
                core.SetValue(&param->HH, value, 0, 23, 1);
            }
        }
        public unsafe int EditMM
        {
            get
            {
                return Helper.Clip(param->MM, 0, 59, 1);
            }
            set
            {
                core.SetValue(&param->MM, value, 0, 59, 1);
            }
        }
        public unsafe int EditSS
        {
            get
            {
                return Helper.Clip(param->SS, 0, 59, 1);
            }
            set
            {
                core.SetValue(&param->SS, value, 0, 59, 1);
            }
        }
        public unsafe int EditFF
        {
            get
            {
                // Frames are limited to 0..29 whatever DropFrameOn is set to. Each edit field is
                // checked alone, with no check across hours, minutes, seconds and frames.
                return Helper.Clip(param->FF, 0, 29, 1);
            }
            set
            {
                core.SetValue(&param->FF, value, 0, 29, 1);
            }
        }
        public unsafe bool DropFrameOn
        {
            get
            {
                return Convert.ToBoolean(param->DF);
            }
            set
            {
                // Stores 0 or 1, so the range check cannot fail. Any nonzero stored word reads as
                // true.
                core.SetValue(&param->DF, Convert.ToInt32(value), 0, 1, 1);
            }
        }

    }
}
