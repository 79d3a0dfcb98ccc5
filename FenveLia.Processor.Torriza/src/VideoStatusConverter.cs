/*
 * Exposes converter status for one channel index. The output format is a FormatStatus wrapper over
 * CONV.OutFmt[index], built once and reused. Four position and crop values are read from the CONV2
 * arrays on every access.
 */
namespace FenveLia.Processor.Torriza
{
    public sealed unsafe class VideoStatusConverter
    {
        private readonly unsafe TORRIZA_STATUS_V2* stat;
        private ushort index;
        private FormatStatus outFmt;

        internal VideoStatusConverter(TORRIZA_STATUS_V2* stat, ushort index)
        {
            this.stat = stat;
            this.index = index;
        }

        public FormatStatus OutputFormat
        {
            get
            {
                if (outFmt == null) outFmt = new FormatStatus(&stat->CONV.OutFmt[index]);
                return this.outFmt;
            }
        }

        public int PositionHMux
        {
            get
            {
                // All four mux values use the same index as OutputFormat, so a single instance
                // always describes one channel.
                return this.stat->CONV2.PositionHMux[this.index];
            }
        }

        public int PositionVMux
        {
            get
            {
                return this.stat->CONV2.PositionVMux[this.index];
            }
        }

        public int CropHMux
        {
            get
            {
                return this.stat->CONV2.CropHMux[this.index];
            }
        }

        public int CropVMux
        {
            get
            {
                return this.stat->CONV2.CropVMux[this.index];
            }
        }
    }
}
