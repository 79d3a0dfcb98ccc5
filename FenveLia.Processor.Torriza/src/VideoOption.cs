/*
 * Gives access to the SFPC4Ctrl settings of the slot A control block through one
 * SFPC4OutputSettings object. It is built on the first SFPC4 read over that field's address and
 * the shared core, then returned on every later read.
 */
namespace FenveLia.Processor.Torriza
{
    using FenveLia.TORRIZA.Enums.Video;

    public unsafe class VideoOption
    {
        private CoreParameter core;
        private unsafe TORRIZA_CTL_SLOT_A_V2* param;
        private SFPC4OutputSettings sfpc4;

        internal VideoOption(CoreParameter core, TORRIZA_CTL_SLOT_A_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        public SFPC4OutputSettings SFPC4
        {
            get
            {
                if (sfpc4 == null) sfpc4 = new SFPC4OutputSettings(core, &param->SFPC4Ctrl);
                return this.sfpc4;
            }
        }
    }
}
