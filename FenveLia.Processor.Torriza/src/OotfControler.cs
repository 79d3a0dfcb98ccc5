/*
 * Wraps one OOTF parameter block behind a pointer. Each property reads its field through Helper,
 * and writes go through CoreParameter.SetValue with the same range and step that the getter uses.
 */
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	public class OotfControler
	{
		private int id;						// ootf id
		private CoreParameter core;
		private unsafe TORRIZA_OOTF_V2 *param;

		internal unsafe OotfControler(int id, CoreParameter core, TORRIZA_OOTF_V2 *param)
		{
			this.id = id;
			this.core = core;
			this.param = param;
		}

		//-- get/set ootf mode
		public unsafe OotfMode Mode {
			get { return Helper.Int32ToEnum<OotfMode>(param->mode); }
			set { core.SetValue(&param->mode, value); }
		}

		//-- get/set system gamma
		public unsafe int SystemGamma {
			get { return Helper.Clip((int)(param->system_gamma), 10, 20, 1); }
			set { core.SetValue(&param->system_gamma, value, 10, 20, 1); }
		}

		//-- get/set display peak luminance [cd/m2]
		public unsafe int DisplayPeak {
			// With range 100 to 10000 and step 100, the grid runs 100, 200, ... 10000, so 1000
			// lies on it.
			get { return Helper.Clip((int)(param->display_peak), 100, 10000, 100); }
			set { core.SetValue(&param->display_peak, value, 100, 10000, 100); }
		}

		//-- get/set display black luminance [0.01 cd/m2]
		public unsafe int DisplayBlack {
			// The unit is 0.01 cd/m2, so 0 to 100 in steps of 10 spans 0 to 1 cd/m2 in 0.1 cd/m2
			// increments.
			get { return Helper.Clip((int)(param->display_black), 0, 100, 10); }
			set { core.SetValue(&param->display_black, value, 0, 100, 10); }
		}
	}
}
