using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
	public sealed class DetectField
	{
		private unsafe readonly TORRIZA_ATC_STAT_V2 *stat;
		private ReadOnlyCollection<ushort> detectField;

		internal unsafe DetectField(TORRIZA_ATC_STAT_V2 *stat)
		{
			this.stat = stat;
		}

		//-- get detect fields for both processors
		public unsafe IReadOnlyList<ushort> DetectFields {
			// The list is built on first access and rebuilt whenever the hardware values
			// differ from the cached copy.
			get {
				// Each entry is clipped to 0 or 1, one per processor.
				ushort field1 = (ushort)Helper.Clip(stat->detect_field_1, 0, 1, 1);
				ushort field2 = (ushort)Helper.Clip(stat->detect_field_2, 0, 1, 1);
				if (detectField == null || detectField[0] != field1 || detectField[1] != field2) {            // Not initialized yet or changed
					List<ushort> fields = new List<ushort>();
					fields.Add(field1);
					fields.Add(field2);
					detectField = new ReadOnlyCollection<ushort>(fields);
				}
				return detectField;
			}
		}
	}
}
