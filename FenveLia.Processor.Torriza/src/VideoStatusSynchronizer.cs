/*
 * Exposes the synchronizer's input and output formats for one channel as FormatStatus wrappers
 * over SYNC.InFmt[index] and SYNC.OutFmt[index]. Each is built on its first read, and the same
 * instance is returned afterwards.
 */
namespace FenveLia.Processor.Torriza
{
    public sealed unsafe class VideoStatusSynchronizer
    {
        private readonly unsafe TORRIZA_STATUS_V2* stat;
        private ushort index;
        private FormatStatus inFmt;
        private FormatStatus outFmt;

        internal VideoStatusSynchronizer(TORRIZA_STATUS_V2* stat, ushort index)
        {
            this.stat = stat;
            this.index = index;
        }

        public FormatStatus InputFormat
        {
            get
            {
                if (inFmt == null) inFmt = new FormatStatus(&stat->SYNC.InFmt[index]);
                return this.inFmt;
            }
        }

        public FormatStatus OutputFormat
        {
            get
            {
                if (outFmt == null) outFmt = new FormatStatus(&stat->SYNC.OutFmt[index]);
                return this.outFmt;
            }
        }
    }
}
