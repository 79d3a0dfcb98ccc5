/*
 * Reads the TotalGain of one channel from the CPB.cOut2 array of the native status block on every
 * access, indexed by the number fixed at construction.
 */
namespace FenveLia.Processor.Torriza
{
    using FenveLia.TORRIZA.Enums.Status;

    public sealed unsafe class VideoStatusColorProcessor
    {
        private readonly unsafe TORRIZA_STATUS_V2* stat;
        private ushort index;

        internal VideoStatusColorProcessor(TORRIZA_STATUS_V2* stat, ushort index)
        {
            this.stat = stat;
            this.index = index;
        }

        public int TotalGain
        {
            get
            {
                return this.stat->CPB.cOut2[this.index].TotalGain;
            }
        }
    }
}
