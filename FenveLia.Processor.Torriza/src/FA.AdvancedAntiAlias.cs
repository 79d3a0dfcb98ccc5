/*
 * Exposes three fields of a native anti-alias parameter block as enum properties. Reads map the
 * raw number to the enum and fall back to the enum's default value when the number is not a
 * defined member. Writes go through CoreParameter, which rejects undefined members and raises a
 * change event only when the stored word actually changes.
 */
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
    public class AdvancedAntiAlias
    {
        private CoreParameter core;
        private unsafe TORRIZA_ANTIALIAS_V2* param;

        internal unsafe AdvancedAntiAlias(CoreParameter core, TORRIZA_ANTIALIAS_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe AntiAliasMode Mode
        {
            get
            {
                return Helper.Int32ToEnum<AntiAliasMode>(param->H_MODE);
            }
            set
            {
                core.SetValue(&param->H_MODE, value);
            }
        }
        public unsafe AntiAliasFrequency Frequency
        {
            get
            {
                return Helper.Int32ToEnum<AntiAliasFrequency>(param->H_FREQ);
            }
            set
            {
                core.SetValue(&param->H_FREQ, value);
            }
        }
        public unsafe AntiAliasLevel Level
        {
            get
            {
                return Helper.Int32ToEnum<AntiAliasLevel>(param->H_LVL);
            }
            set
            {
                core.SetValue(&param->H_LVL, value);
            }
        }

    }
}
