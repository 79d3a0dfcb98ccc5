/*
 * Read-only view of one ancillary packet entry in the status block, chosen by the two indices into
 * VANC. It holds no CoreParameter, so nothing here writes or notifies.
 */
namespace FenveLia.Processor.Torriza
{
    public sealed class AncillaryInformation
    {
        readonly unsafe TORRIZA_STATUS_V2* stat;
        ushort index;
        ushort line;

        internal unsafe AncillaryInformation(TORRIZA_STATUS_V2* stat, ushort index, ushort line)
        {
            this.stat = stat;
            this.index = index;
            this.line = line;
        }

        public unsafe uint Did
        {
            get
            {
                return stat->VANC[index, line].DID & 255u;
            }
        }
        public unsafe uint Sdid
        {
            get
            {
                return stat->VANC[index, line].SDID & 255u;
            }
        }
        public unsafe uint Line
        {
            get
            {
                return stat->VANC[index, line].L & 2047u;
            }
        }
        public unsafe bool IsChecksumError
        {
            get
            {
                return ((stat->VANC[index, line].L >> 14 & 1) != 0);
            }
        }
        public unsafe bool IsParityError
        {
            get
            {
                return ((stat->VANC[index, line].L >> 15) != 0);
            }
        }
    }
}
