using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// Danteカードのステータスと CPU リセット
    /// </summary>
    public class DanteStatusModel : ModelBase<DanteStatus>
    {
        public DanteStatusModel(DanteStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            DeviceStatus = Control.DeviceStatus;
        }

        /// <summary>
        /// Counts up the unit's 3-bit restart trigger, which restarts the Dante card.
        /// </summary>
        public void ResetProcess()
        {
            Control.Reset = (Control.Reset + 1) & 7;
        }

        private DanteDeviceStatus _deviceStatus;
        public DanteDeviceStatus DeviceStatus
        {
            get => _deviceStatus;
            private set => SetProperty(ref _deviceStatus, value);
        }
    }
}
