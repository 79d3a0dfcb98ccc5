/*
 * Exposes seven consecutive words as the user packet line for each video format, one word per slot
 * from param[0] to param[6]. Each getter reads its slot as that format's enum and falls back to
 * the default value when the number is undefined. Each setter passes the slot address to
 * CoreParameter, which checks the enum member and raises a change event for that word.
 */
using FenveLia.TORRIZA.Enums.Ancillary;

namespace FenveLia.Processor.Torriza
{
    public class AncillaryUserPacketLines
    {
        private CoreParameter core;
        /// <summary>
        /// Points at the first of at least seven words. The properties read offsets 0 through 6
        /// with no bounds check.
        /// </summary>
        private unsafe ushort* param;

        internal unsafe AncillaryUserPacketLines(CoreParameter core, ushort* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe UserPacketLineFor525 Line525
        {
            get
            {
                return Helper.Int32ToEnum<UserPacketLineFor525>(param[0]);
            }
            set
            {
                core.SetValue(&param[0], value);
            }
        }
        public unsafe UserPacketLineFor625 Line625
        {
            get
            {
                return Helper.Int32ToEnum<UserPacketLineFor625>(param[1]);
            }
            set
            {
                core.SetValue(&param[1], value);
            }
        }
        public unsafe UserPacketLineFor720p Line720p
        {
            get
            {
                return Helper.Int32ToEnum<UserPacketLineFor720p>(param[2]);
            }
            set
            {
                core.SetValue(&param[2], value);
            }
        }
        public unsafe UserPacketLineFor1080i Line1080i
        {
            get
            {
                return Helper.Int32ToEnum<UserPacketLineFor1080i>(param[3]);
            }
            set
            {
                core.SetValue(&param[3], value);
            }
        }
        public unsafe UserPacketLineFor1080p Line1080p
        {
            get
            {
                return Helper.Int32ToEnum<UserPacketLineFor1080p>(param[4]);
            }
            set
            {
                core.SetValue(&param[4], value);
            }
        }

        /// <summary>
        /// Slots 5 and 6 are both named for 1080p. Slot 5 uses the 1080p line enum, while slot 6
        /// below uses the 1080i line enum, so their allowed values differ.
        /// </summary>
        public unsafe UserPacketLineFor1080p Line1080pA
        {
            get
            {
                return Helper.Int32ToEnum<UserPacketLineFor1080p>(param[5]);
            }
            set
            {
                core.SetValue(&param[5], value);
            }
        }

        public unsafe UserPacketLineFor1080i Line1080pB
        {
            get
            {
                return Helper.Int32ToEnum<UserPacketLineFor1080i>(param[6]);
            }
            set
            {
                core.SetValue(&param[6], value);
            }
        }

    }
}
