/*
 * Read-only view of the ARIB B39 status words for one index in the status block. Audio values map
 * to enums, and undefined numbers give the default member.
 */
using FenveLia.TORRIZA.Enums.Status;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
    public sealed class AribB39Status
    {
        readonly unsafe TORRIZA_STATUS_V2* stat;
        ushort index;

        internal unsafe AribB39Status(TORRIZA_STATUS_V2* stat, ushort index)
        {
            this.stat = stat;
            this.index = index;

        }

        public unsafe IReadOnlyList<byte> VideoMode
        {
            get
            {
                // Each read copies the four VMODE bytes for this index into a new list. The result
                // is a snapshot that does not follow later status changes.
                var result = new List<byte>();

                for (var i = 0; i < 4; ++i)
                {
                    result.Add(stat->VMODE[index][i].Value);
                }

                return result;
            }
        }
        public unsafe B39AudioMode AudioMode
        {
            get
            {
                return Helper.Int32ToEnum<B39AudioMode>(stat->AMODE[index].W);
            }
        }
        public unsafe B39AudioDownmix AudioDownmix
        {
            get
            {
                return Helper.Int32ToEnum<B39AudioDownmix>(stat->DMIX[index].W);
            }
        }
        public unsafe B39AudioExtendedMode AudioExtendMode
        {
            get
            {
                return Helper.Int32ToEnum<B39AudioExtendedMode>(stat->EMODE[index].W);
            }
        }        
    }
}
