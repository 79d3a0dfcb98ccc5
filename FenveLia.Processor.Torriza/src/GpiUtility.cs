/*
 * Exposes GPI operation settings for a slot; OperationLock is the only property that touches
 * memory, reading and writing a short field of the system block held in param2 rather than the
 * slot control block in param.
 */
using FenveLia.TORRIZA.Enums.Gpi;

namespace FenveLia.Processor.Torriza
{
    public unsafe class GpiUtility
    {
        private CoreParameter core;
        private TORRIZA_CTL_SLOT_V2* param;
        private TORRIZA_SYSTEM_V2* param2; // status

        internal GpiUtility(CoreParameter core, TORRIZA_CTL_SLOT_V2* param, TORRIZA_SYSTEM_V2* param2)
        {
            this.core = core;
            this.param = param;
            this.param2 = param2; // このclassが作られるのはcontrolなのでstatusにする
        }

        public GpiOperationLock OperationLock
        {
            // The field's address is reinterpreted as a short pointer before the enum cast, so the
            // value comes from its first two bytes.
            get { return (GpiOperationLock)(*(short*)&param2->GpiOperationLock); } // これはstatus
            set { core.SetValue<GpiOperationLock>((short*)&param2->GpiOperationLock, value); } // 同上
        }

        public GpiOperationMode OperationMode
        {
            get { return GpiOperationMode.Off; }
            set
            {
            }
        }

        public int OperationSlot
        {
            get { return 0; }
            set
            {
            }
        }
    }
}
