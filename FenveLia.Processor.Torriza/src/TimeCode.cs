/*
 * Reads time code status; OutputSourceComponent is the only type here with a setter.
 * InputTimeCodeStatus maps one input's status block to an LTC entry at offset 0, two VITC entries
 * at offsets 8 and 16, and a DVITC field, each as a TimeCodeStatus created on first access.
 * TimeCodeStatus reads a detection flag from its first word and the time code as 32 bits, and
 * OutputTimeCodeStatus picks one of two 32-bit arrays in the system status block by type and
 * index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
    public unsafe sealed class InputTimeCodeStatus
    {
        private readonly TORRIZA_ATC_STAT_V2* stat;
        private TimeCodeStatus dvitc;
        private ReadOnlyCollection<TimeCodeStatus> vitc;
        private TimeCodeStatus ltc;

        internal InputTimeCodeStatus(TORRIZA_ATC_STAT_V2* stat)
        {
            this.stat = stat;
        }

        public TimeCodeStatus Dvitc
        {
            get
            {
                if (dvitc == null)
                {
                    dvitc = new TimeCodeStatus(&stat->Dvitc);
                }
                return dvitc;
            }
        }

        public IReadOnlyList<TimeCodeStatus> Vitcs
        {
            get
            {
                if (vitc == null)
                {
                    var list = new List<TimeCodeStatus>();
                    // Two VITC entries at 8-byte steps, at offsets 8 and 16, following the LTC
                    // entry at offset 0.
                    for (int i = 0; i < 16; i += 8)
                    {
                        list.Add(new TimeCodeStatus((TORRIZA_TC_STAT_V2*)((byte*)stat + i + 8)));
                    }
                    vitc = new ReadOnlyCollection<TimeCodeStatus>(list);
                }
                return vitc;
            }
        }

        public TimeCodeStatus Ltc
        {
            get
            {
                if (ltc == null)
                {
                    ltc = new TimeCodeStatus((TORRIZA_TC_STAT_V2*)stat);
                }
                return ltc;
            }
        }
    }

    public unsafe sealed class TimeCodeStatus
    {
        private readonly TORRIZA_TC_STAT_V2* stat;

        internal TimeCodeStatus(TORRIZA_TC_STAT_V2* stat)
        {
            this.stat = stat;
        }

        public bool Detection
        {
            // The entry's first ushort is the flag; any non-zero value gives true.
            get { return Convert.ToBoolean(*(ushort*)stat); }
        }

        public uint TimeCode
        {
            // Reads Tc as a signed 32-bit int and reinterprets its bits as uint, so no bits are
            // lost.
            get { return (uint)*(int*)&stat->Tc; }
        }
    }

    public unsafe class OutputSourceComponent
    {
        private CoreParameter core;
        private ushort* ptr;

        internal OutputSourceComponent(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public FenveLia.TORRIZA.Enums.Video.ExOutputSource Source
        {
            get { return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Video.ExOutputSource>(*ptr); }
            set { core.SetValue(ptr, value); }
        }
    }

    public unsafe sealed class OutputTimeCodeStatus
    {
        private readonly TORRIZA_STATUS_V2* stat;
        private ushort index;
        private int type;

        internal OutputTimeCodeStatus(TORRIZA_STATUS_V2* stat, ushort index, int type)
        {
            this.stat = stat;
            this.index = index;
            this.type = type;
        }

        public uint TimeCode
        {
            get
            {
                // Type 0 reads from byte 1792 and type 1 from byte 1800 of the status block, 4
                // bytes per index, so index 1 of type 0 is byte 1796; any other type returns 0.
                switch (type)
                {
                    // it's 'usigned int'
                    case 0:
                        return (uint)*(int*)((byte*)stat + index * 4 + 1792);
                    case 1:
                        return (uint)*(int*)((byte*)stat + index * 4 + 1800);

                    default:
                        return 0;
                }
            }
        }
    }
}
