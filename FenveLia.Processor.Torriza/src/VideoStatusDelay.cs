/*
 * Exposes two delay readings for one channel index, each a TimeSpanStatus over a native element:
 * SyncDelay over SYNC.SyncDelay[index] and ConvDelay over CONV.Conv[index]. Each wrapper is
 * created on its first read and reused afterwards.
 */
namespace FenveLia.Processor.Torriza
{
    public sealed unsafe class VideoStatusDelay
    {
        private readonly unsafe TORRIZA_STATUS_V2* stat;
        private ushort index;
        private TimeSpanStatus tsSync;
        private TimeSpanStatus tsConv;

        internal VideoStatusDelay(TORRIZA_STATUS_V2* stat, ushort index)
        {
            this.stat = stat;
            this.index = index;
        }

        public TimeSpanStatus SyncDelay
        {
            get
            {
                if (tsSync == null) tsSync = new TimeSpanStatus(&stat->SYNC.SyncDelay[index]);
                return this.tsSync;
            }
        }

        public TimeSpanStatus ConvDelay
        {
            get
            {
                if (tsConv == null) tsConv = new TimeSpanStatus(&stat->CONV.Conv[index]);
                return this.tsConv;
            }
        }
    }
}
