/*
 * Exposes the processing status of one channel, all taken from element index of the native COMP2
 * array. Delay and format come as wrappers over fields of that element, created on first read and
 * then reused. The timing values and availability flags are read fresh on every access.
 */
namespace FenveLia.Processor.Torriza
{
    using FenveLia.TORRIZA.Enums.Status;

    public sealed unsafe class VideoStatusProcessor
    {
        private readonly unsafe TORRIZA_STATUS_V2* stat;
        private ushort index;

        private TimeSpanStatus delay;
        private FormatStatus format;

        internal VideoStatusProcessor(TORRIZA_STATUS_V2* stat, ushort index)
        {
            this.stat = stat;
            this.index = index;
        }

        public TimeSpanStatus TotalDelay
        {
            get
            {
                // Keeps the address of TotalFDelay in that element, so the index chosen at
                // construction stays tied to this wrapper.
                if (delay == null) delay = new TimeSpanStatus(&stat->COMP2[index].TotalFDelay);
                return this.delay;
            }
        }

        public FormatStatus Format
        {
            get
            {
                if (format == null) format = new FormatStatus(&stat->COMP2[index].Format);
                return this.format;
            }
        }

        /// <summary>
        /// Returned as the native signed 16-bit value with no conversion; TimingV works the same
        /// way.
        /// </summary>
        public short TimingH
        {
            get
            {
                return this.stat->COMP2[this.index].TimingH;
            }
        }

        public short TimingV
        {
            get
            {
                return this.stat->COMP2[this.index].TimingV;
            }
        }

        public AvailableFlag AvailableFrameDelay
        {
            get
            {
                // The three availability properties share one enum and differ only in the COMP2
                // field they read.
                return Helper.Int32ToEnum<AvailableFlag>(this.stat->COMP2[this.index].AvailableFrameDelay);
            }
        }

        public AvailableFlag AvailableAdditionalDelay
        {
            get
            {
                return Helper.Int32ToEnum<AvailableFlag>(this.stat->COMP2[this.index].AvailableAdditionalDelay);
            }
        }

        public AvailableFlag AvailableSourceLtc
        {
            get
            {
                return Helper.Int32ToEnum<AvailableFlag>(this.stat->COMP2[this.index].AvailableSourceLtc);
            }
        }
    }
}
