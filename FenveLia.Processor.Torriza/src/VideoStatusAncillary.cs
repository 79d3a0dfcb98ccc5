/*
 * Groups the ancillary status for one channel index of the native status block into input and
 * output views. Each view is made on first access with the same status pointer and index, and the
 * same instance is returned afterwards. The index is set only in the constructor.
 */
namespace FenveLia.Processor.Torriza
{
    public sealed unsafe class VideoStatusAncillary
    {
        private readonly unsafe TORRIZA_STATUS_V2* stat;
        private ushort index;
        private VideoStatusAncillaryInput input;
        private VideoStatusAncillaryOutput output;

        internal VideoStatusAncillary(TORRIZA_STATUS_V2* stat, ushort index)
        {
            this.stat = stat;
            this.index = index;
        }

        public VideoStatusAncillaryInput Input
        {
            get
            {
                if (input == null) input = new VideoStatusAncillaryInput(stat, index);
                return this.input;
            }
        }

        public VideoStatusAncillaryOutput Output
        {
            get
            {
                if (output == null) output = new VideoStatusAncillaryOutput(stat, index);
                return this.output;
            }
        }
    }
}
