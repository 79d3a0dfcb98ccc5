/*
 * Maps fields of the horizontal mux parameter block to typed properties. Enum properties read
 * through Helper.Int32ToEnum, so an undefined raw number shows up as the enum's default value.
 * They write through the CoreParameter enum overload, which throws InvalidEnumArgumentException
 * for undefined members. Boolean properties store 0 or 1: the getter treats any nonzero word as
 * true, and the setter converts the bool to 0 or 1 and checks it against 0..1.
 */
using FenveLia.TORRIZA.Enums.Ancillary;
using System;

namespace FenveLia.Processor.Torriza
{
    public class AncillaryHorizontalMux
    {
        private CoreParameter core;
        private unsafe TORRIZA_ANC_H_MUX_V2* param;

        internal unsafe AncillaryHorizontalMux(CoreParameter core, TORRIZA_ANC_H_MUX_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe HorizontalMuxMode Mode
        {
            get
            {
                return Helper.Int32ToEnum<HorizontalMuxMode>(param->MODE);
            }
            set
            {
                core.SetValue(&param->MODE, value);
            }
        }
        public unsafe PayloadId Payload
        {
            get
            {
                return Helper.Int32ToEnum<PayloadId>(param->PAYLOAD);
            }
            set
            {
                core.SetValue(&param->PAYLOAD, value);
            }
        }
        public unsafe bool DVitcEnabled
        {
            get
            {
                // A stored 2 reads as true. Writing true then stores 1, and because 1 differs from
                // 2 it still raises a change event.
                return Convert.ToBoolean(param->DVITC);
            }
            set
            {
                // Convert.ToInt32 yields only 0 or 1 here, so this range check never fails.
                core.SetValue(&param->DVITC, Convert.ToInt32(value), 0, 1, 1);
            }
        }
        public unsafe bool VitcEnabled
        {
            get
            {
                return Convert.ToBoolean(param->VITC);
            }
            set
            {
                core.SetValue(&param->VITC, Convert.ToInt32(value), 0, 1, 1);
            }
        }

        public unsafe bool LtcEnabled
        {
            get
            {
                return Convert.ToBoolean(param->LTC);
            }
            set
            {
                core.SetValue(&param->LTC, Convert.ToInt32(value), 0, 1, 1);
            }
        }
        public unsafe Colorimetry WcgBit
        {
            get
            {
                return Helper.Int32ToEnum<Colorimetry>(param->WCG);
            }
            set
            {
                core.SetValue(&param->WCG, value);
            }
        }
        public unsafe TransferCharacteristics HdrBit
        {
            get
            {
                return Helper.Int32ToEnum<TransferCharacteristics>(param->HDR);
            }
            set
            {
                core.SetValue(&param->HDR, value);
            }
        }
        /// <summary>
        /// Despite the Is prefix this returns the VpidHdMode enum read from VPMODE, not a bool.
        /// </summary>
        public unsafe VpidHdMode IsEmbeddedVpidOnHd
        {
            get
            {
                return Helper.Int32ToEnum<VpidHdMode>(param->VPMODE);
            }
            set
            {
                core.SetValue(&param->VPMODE, value);
            }
        }
        public unsafe VpidEmbeddedMode CsDrEmbeddedMode
        {
            get
            {
                return Helper.Int32ToEnum<VpidEmbeddedMode>(param->VPCSDR);
            }
            set
            {
                core.SetValue(&param->VPCSDR, value);
            }
        }
        /// <summary>
        /// VPSMPTE and VPARIB are separate 0/1 words, each written and notified on its own.
        /// </summary>
        public unsafe bool VpidLinkageEnabledForSmpte
        {
            get
            {
                return Convert.ToBoolean(param->VPSMPTE);
            }
            set
            {
                core.SetValue(&param->VPSMPTE, Convert.ToInt32(value), 0, 1, 1);
            }
        }
        public unsafe bool VpidLinkageEnabledForArib
        {
            get
            {
                return Convert.ToBoolean(param->VPARIB);
            }
            set
            {
                core.SetValue(&param->VPARIB, Convert.ToInt32(value), 0, 1, 1);
            }
        }

    }
}
