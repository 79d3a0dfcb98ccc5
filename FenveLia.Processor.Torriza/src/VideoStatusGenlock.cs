/*
 * Exposes the genlock input and reference formats of the native status block as FormatStatus
 * wrappers. Unlike the per-channel status classes it takes no index, as it reads the single fields
 * GEN.GL and REF. Each wrapper is built on its first read and reused.
 */
namespace FenveLia.Processor.Torriza
{
    public sealed unsafe class VideoStatusGenlock
    {
        private readonly unsafe TORRIZA_STATUS_V2* stat;
        private FormatStatus genlockInFmt;
        private FormatStatus referenceFmt;

        internal VideoStatusGenlock(TORRIZA_STATUS_V2* stat)
        {
            this.stat = stat;
        }

        public FormatStatus GenlockIn
        {
            get
            {
                if (genlockInFmt == null) genlockInFmt = new FormatStatus(&stat->GEN.GL);
                return this.genlockInFmt;
            }
        }

        public FormatStatus Reference
        {
            get
            {
                if (referenceFmt == null) referenceFmt = new FormatStatus(&stat->REF);
                return this.referenceFmt;
            }
        }
    }
}
