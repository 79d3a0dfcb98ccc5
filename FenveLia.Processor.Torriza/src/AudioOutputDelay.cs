/*
 * Reads and writes per-output audio delay modes directly in the AudioOutDelay section of a shared
 * TORRIZA_PARAM_V2 block. Nothing is cached. Every getter reads the current field, and every
 * setter hands the field's address to CoreParameter.SetValue, so getters always show current
 * memory. The two embedded outputs are on/off flags. The other outputs are AesOutputDelay values
 * converted through Helper.Int32ToEnum. The param pointer must remain valid while this object is
 * in use.
 */
using System;
using System.Runtime.InteropServices;

using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.Processor.Torriza
{
    public class AudioOutputDelay
    {
        /// <summary>
        /// The CoreParameter that every setter routes its writes through.
        /// </summary>
        private CoreParameter core;
        private unsafe TORRIZA_PARAM_V2* param_;

        internal unsafe AudioOutputDelay(CoreParameter core, TORRIZA_PARAM_V2* param)
        {
            this.core = core;
            param_ = param;
        }

        public bool Emb1
        {
            // Marks the bool as a one-byte value for interop marshaling; ordinary managed calls
            // are unaffected.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    // Convert.ToBoolean treats any nonzero stored value as true, not only 1.
                    return Convert.ToBoolean(param_->AudioOutDelay.emb1Mode);
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    // Sends 0 or 1 with a 0..1 range and passes the field's address instead of
                    // storing the value here.
                    core.SetValue(&param_->AudioOutDelay.emb1Mode, Convert.ToInt32(value), 0, 1);
                }
            }
        }

        public bool Emb2
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    return Convert.ToBoolean(param_->AudioOutDelay.emb2Mode);
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    core.SetValue(&param_->AudioOutDelay.emb2Mode, Convert.ToInt32(value), 0, 1);
                }
            }
        }

        public AesOutputDelay Aes
        {
            get
            {
                unsafe
                {
                    return Helper.Int32ToEnum<AesOutputDelay>(param_->AudioOutDelay.aesMode);
                }
            }
            set
            {
                unsafe
                {
                    // Uses the SetValue overload that takes the enum directly, so no explicit
                    // range is given, unlike the bool setters above.
                    core.SetValue(&param_->AudioOutDelay.aesMode, value);
                }
            }
        }

        public AesOutputDelay OptionAes
        {
            get
            {
                unsafe
                {
                    return Helper.Int32ToEnum<AesOutputDelay>(param_->AudioOutDelay.optionAesMode);
                }
            }
            set
            {
                unsafe
                {
                    core.SetValue(&param_->AudioOutDelay.optionAesMode, value);
                }
            }
        }

        public AesOutputDelay SlotBAnalog
        {
            get
            {
                unsafe
                {
                    // SlotBAnalog maps to the fs1Mode field and SlotCAnalog to fs2Mode, so the
                    // names differ between the property and the field.
                    return Helper.Int32ToEnum<AesOutputDelay>(param_->AudioOutDelay.fs1Mode);
                }
            }
            set
            {
                unsafe
                {
                    core.SetValue(&param_->AudioOutDelay.fs1Mode, value);
                }
            }
        }

        public AesOutputDelay SlotCAnalog
        {
            get
            {
                unsafe
                {
                    return Helper.Int32ToEnum<AesOutputDelay>(param_->AudioOutDelay.fs2Mode);
                }
            }
            set
            {
                unsafe
                {
                    core.SetValue(&param_->AudioOutDelay.fs2Mode, value);
                }
            }
        }

        public AesOutputDelay OptionMadi
        {
            get
            {
                unsafe
                {
                    return Helper.Int32ToEnum<AesOutputDelay>(param_->AudioOutDelay.optionMadiMode);
                }
            }
            set
            {
                unsafe
                {
                    core.SetValue(&param_->AudioOutDelay.optionMadiMode, value);
                }
            }
        }

        public AesOutputDelay OptionDante
        {
            get
            {
                unsafe
                {
                    return Helper.Int32ToEnum<AesOutputDelay>(param_->AudioOutDelay.optionDanteMode);
                }
            }
            set
            {
                unsafe
                {
                    core.SetValue(&param_->AudioOutDelay.optionDanteMode, value);
                }
            }
        }
    }
}
