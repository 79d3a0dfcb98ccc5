/*
 * Presents a run of ushort words as event-load entries. GuiEventLoad covers 8 words and
 * GuiEventLoadV2 covers 20, and each builds its GuiEventLoadComponent list on first access and
 * caches it. Every component reads its word through Helper.Clip with bounds 0 to 999 and step 1,
 * and writes through CoreParameter.SetValue with the same bounds.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
    public unsafe class GuiEventLoad
    {
        private CoreParameter core;
        private ReadOnlyCollection<GuiEventLoadComponent> comps;
        private ushort* ptr;

        internal GuiEventLoad(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public IReadOnlyList<GuiEventLoadComponent> Components
        {
            get
            {
                if (comps == null)
                {
                    var list = new List<GuiEventLoadComponent>();
                    // Eight components at 2-byte steps, so component k sits at byte 2k (0 to 14)
                    // from ptr.
                    for (int i = 0; i < 2 * 8; i += 2)
                    {
                        list.Add(new GuiEventLoadComponent(core, (ushort*)((byte*)ptr + i)));
                    }
                    comps = new ReadOnlyCollection<GuiEventLoadComponent>(list);
                }
                return comps;
            }
        }
    }

    /// <summary>
    /// Wrapper over one ushort word; it keeps no copy, so each read sees the current memory.
    /// </summary>
    public unsafe class GuiEventLoadComponent
    {
        private CoreParameter core;
        private ushort* ptr;

        internal GuiEventLoadComponent(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public int Number
        {
            get { return Helper.Clip(*ptr, 0, 999, 1); }
            set { core.SetValue(ptr, value, 0, 999, 1); }
        }
    }

    public unsafe class GuiEventLoadV2
    {
        private CoreParameter core;
        private ReadOnlyCollection<GuiEventLoadComponent> comps;
        private ushort* ptr;

        internal GuiEventLoadV2(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }

        public IReadOnlyList<GuiEventLoadComponent> Components
        {
            get
            {
                if (comps == null)
                {
                    var list = new List<GuiEventLoadComponent>();
                    // Twenty components over bytes 0 to 38; the count is the only difference from
                    // GuiEventLoad.
                    for (int i = 0; i < 2 * 20; i += 2)
                    {
                        list.Add(new GuiEventLoadComponent(core, (ushort*)((byte*)ptr + i)));
                    }
                    comps = new ReadOnlyCollection<GuiEventLoadComponent>(list);
                }
                return comps;
            }
        }
    }
}
