/*
 * Wraps one downmix block of a raw parameter buffer and exposes its nine consecutive 16-bit slots
 * as typed enum properties. Each getter dereferences the pointer when it is called, so it shows
 * whatever the buffer holds at that moment. Each setter does not write memory itself: it hands the
 * slot's address and the new value to the shared CoreParameter. AudioExtMapping creates two of
 * these, 32 bytes apart.
 */
using FenveLia.TORRIZA;

namespace FenveLia.Processor.Torriza
{
    public class AudioDownmix
    {
        private CoreParameter core;
        /// <summary>
        /// Points into memory owned elsewhere, and this object never allocates or frees it. It is
        /// valid only while that buffer stays alive and does not move.
        /// </summary>
        unsafe private TORRIZA_AUDIO_DOWNMIX_V2* param;

        internal unsafe AudioDownmix(CoreParameter core, TORRIZA_AUDIO_DOWNMIX_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public unsafe TORRIZA.Enums.Audio.DownMixMode Mode
        {
            // Slot 0 of the block is read as a signed short and widened to int before the enum
            // conversion. Slots 1 to 8 follow at 2-byte steps, so the last slot ends at byte 18 of
            // the block.
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.DownMixMode>(*(short*)param); }
            set { core.SetValue((short*)param, value); }
        }

        public unsafe TORRIZA.Enums.Audio.SurroundMixLevel MixLevelSurround
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.SurroundMixLevel>(*((short*)param + 1)); }
            set { core.SetValue((short*)param + 1, value); }
        }

        public unsafe TORRIZA.Enums.Audio.CenterMixLevel MixLevelCenter
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.CenterMixLevel>(*((short*)param + 2)); }
            set { core.SetValue((short*)param + 2, value); }
        }

        public unsafe TORRIZA.Enums.Audio.MasterMixLevel MixLevelMaster
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.MasterMixLevel>(*((short*)param + 3)); }
            set { core.SetValue((short*)param + 3, value); }
        }

        /// <summary>
        /// Slots 4 to 8 all use the same SingleChannel enum, so only the pointer offset tells them
        /// apart. Reordering these offsets would silently swap which position each property reads
        /// and writes.
        /// </summary>
        public unsafe TORRIZA.Enums.Audio.SingleChannel SourceAssignLeft
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.SingleChannel>(*((short*)param + 4)); }
            set { core.SetValue((short*)param + 4, value); }
        }

        public unsafe TORRIZA.Enums.Audio.SingleChannel SourceAssignRight
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.SingleChannel>(*((short*)param + 5)); }
            set { core.SetValue((short*)param + 5, value); }
        }

        public unsafe TORRIZA.Enums.Audio.SingleChannel SourceAssignCenter
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.SingleChannel>(*((short*)param + 6)); }
            set { core.SetValue((short*)param + 6, value); }
        }

        public unsafe TORRIZA.Enums.Audio.SingleChannel SourceAssignLeftSurround
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.SingleChannel>(*((short*)param + 7)); }
            set { core.SetValue((short*)param + 7, value); }
        }

        public unsafe TORRIZA.Enums.Audio.SingleChannel SourceAssignRightSurround
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.SingleChannel>(*((short*)param + 8)); }
            set { core.SetValue((short*)param + 8, value); }
        }

    }
}
