/*
 * Reports three timing values for one channel index: IODelay, IRTiming and ORTiming. Each is read
 * from its TOP_IO array at the fixed index on every access and cast to uint before it is returned.
 */
namespace FenveLia.Processor.Torriza
{
    public sealed unsafe class VideoStatusPhase
    {
        private readonly unsafe TORRIZA_STATUS_V2* stat;
        private ushort index;

        internal VideoStatusPhase(TORRIZA_STATUS_V2* stat, ushort index)
        {
            this.stat = stat;
            this.index = index;
        }

        public uint IODelay
        {
            get
            {
                return (uint)this.stat->TOP_IO.IODelay[this.index];
            }
        }

        public uint IRTiming
        {
            get
            {
                return (uint)this.stat->TOP_IO.IRTiming[this.index];
            }
        }

        public uint ORTiming
        {
            get
            {
                return (uint)this.stat->TOP_IO.ORTiming[this.index];
            }
        }
    }
}
