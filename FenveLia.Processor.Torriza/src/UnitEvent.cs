/*
 * Exposes event settings stored in the native parameter block: a bounded startup-event number, two
 * name lists built on first use, and a save-permission value that can only be read.
 */
namespace FenveLia.Processor.Torriza
{
    public unsafe class UnitEvent
    {
        private CoreParameter core;

        private unsafe TORRIZA_PARAM_V2* param;

        private StringArray eventNames;
        private StringArray longEventNames;

        internal UnitEvent(CoreParameter core, TORRIZA_PARAM_V2* param)
        {
            this.core = core;
            this.param = param;
        }

        /// <summary>
        /// 取得、設定処理
        /// </summary>
        public int StartUpEventLoad
        {
            get
            {
                // Uses bounds 0 and 101, the same pair the setter passes; EventSavePermission uses
                // 100 as its upper bound instead.
                return Helper.Clip((int)param->StartupEvent, 0, 101, 1);
            }
            set
            {
                core.SetValue(&param->StartupEvent, value, 0, 101, 1);
            }
        }

        /// <summary>
        /// 取得、設定処理
        /// </summary>
        public StringArray EventNames
        {
            get
            {
                // Built once and reused, so every call returns the same StringArray. It starts at
                // Name1 of the first entry and, unlike LongEventNames, gets false as its last
                // argument.
                if (eventNames == null) eventNames = new StringArray(core, &param->EventNames[0].Name1, 16, 100, false);
                return this.eventNames;
            }
        }

        public StringArray LongEventNames
        {
            get
            {
                if (longEventNames == null) longEventNames = new StringArray(core, &param->LongEventNames[0].Name[0], 64, 100, true);
                return this.longEventNames;
            }
        }

        /// <summary>
        /// 取得処理
        /// </summary>
        public int EventSavePermission
        {
            get
            {
                return Helper.Clip((int)param->EventSavePermission, 0, 100, 1);
            }
        }
    }
}
