using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
	/// <summary>Provides GPI port setting interface.</summary>
	public class Gpi
	{
		private CoreParameter core;
		private unsafe TORRIZA_PARAM_V2 *param;
		private GpiUtility utility;
		private ReadOnlyCollection<GpiSlotBC> slotBC;
		private GpiSlotE slotE;

		internal unsafe Gpi(CoreParameter core, TORRIZA_PARAM_V2 *param)
		{
			this.core = core;
			this.param = param;
		}

		//-- get instance of GPI utility instance
		public unsafe GpiUtility Utility {
			get {
				if (utility == null) {				// Not initialized yet
					// The utility gets both the control slot and the system block, so it can reach
					// settings outside the GPI control area.
					utility = new GpiUtility(core, &param->ctrl.slot_u, &param->system);
				}
				return utility;
			}
		}

		//-- get instance of GPI1A/B/C/1C/2A/2B slot
		public unsafe IReadOnlyList<GpiSlotBC> SlotBC {
			get {
				if (slotBC == null) {				// Not initialized yet
					List<GpiSlotBC> bc = new List<GpiSlotBC>();
					// The two slot blocks are reached by raw byte offset at a stride of 4608
					// bytes, which must match the size of TORRIZA_CTL_SLOT_BC_V2; element 1 begins
					// 4608 bytes after element 0.
					byte *first = (byte *)&param->ctrl.slot_bc[0];
					for (int id = 0; id < 2; id++) {
						bc.Add(new GpiSlotBC(core, (TORRIZA_CTL_SLOT_BC_V2 *)(first + id * 4608)));
					}
					slotBC = new ReadOnlyCollection<GpiSlotBC>(bc);
				}
				return slotBC;
			}
		}

		//-- get instance of GPI2C slot
		public unsafe GpiSlotE SlotE {
			get {
				if (slotE == null) {				// Not initialized yet
					slotE = new GpiSlotE(core, &param->ctrl.slot_e);
				}
				return slotE;
			}
		}
	}
}
