/*
 * Exposes a Dante status block and a trigger block through raw pointers kept for the object's
 * life. DeviceStatus maps a status field to an enum, and Reset reads and writes the restart field
 * of the trigger block through CoreParameter.
 */
using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.Processor.Torriza
{
	/// <summary>Provides dante status monitoring.</summary>
	public sealed class DanteStatus
	{
		private unsafe TORRIZA_96DNT_STAT_V2 *status;
		private CoreParameter core;
		private unsafe TORRIZA_TRIGGER_V2 *trig;

		internal unsafe DanteStatus(CoreParameter core, TORRIZA_96DNT_STAT_V2 *status, TORRIZA_TRIGGER_V2 *trig)
		{
			this.status = status;
			this.core   = core;
			this.trig   = trig;
		}

		//-- get device status
		public unsafe DanteDeviceStatus DeviceStatus {
			get { return Helper.Int32ToEnum<DanteDeviceStatus>(status->dnt_status); }
		}

		// get/set dante cpu reset
		public unsafe int Reset {
			// The getter and setter pass the same bounds, 0 to 7 in steps of 1.
			get { return Helper.Clip(trig->restart_dant, 0, 7, 1); }
			set { core.SetValue(&trig->restart_dant, value, 0, 7, 1); }
		}
	}
}
