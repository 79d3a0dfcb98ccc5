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
			// The list is built once on first access, but it copies the values at that moment, so
			// later hardware changes never show up in it.
			get {
				if (detectField == null) {            // Not initialized yet
					List<ushort> fields = new List<ushort>();
					// Each entry is clipped to 0 or 1, one per processor.
					fields.Add((ushort)Helper.Clip(stat->detect_field_1, 0, 1, 1));
					fields.Add((ushort)Helper.Clip(stat->detect_field_2, 0, 1, 1));
					detectField = new ReadOnlyCollection<ushort>(fields);
				}
				return detectField;
			}
		}
	}
}
