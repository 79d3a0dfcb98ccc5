/*
 * Exposes the time-code status of one output, chosen by index, from a shared TORRIZA_STATUS_V2
 * block. The list of views is built on first access, cached, and returned unchanged afterwards.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
	public sealed unsafe class VideoStatusAncillaryOutput
	{
		readonly TORRIZA_STATUS_V2* stat;
		ushort index;

		ReadOnlyCollection<OutputTimeCodeStatus> timecodeStatus;

		internal VideoStatusAncillaryOutput(TORRIZA_STATUS_V2* stat, ushort index)
		{
			this.stat = stat;
			this.index = index;
		}

		public IReadOnlyList<OutputTimeCodeStatus> TimeCodeStatus
		{
			get
			{
				if (this.timecodeStatus is null)
				{
					var list = new List<OutputTimeCodeStatus>();
					// Builds two entries over the same block and output index, told apart only by
					// sub-index 0 and 1.
					list.Add(new OutputTimeCodeStatus(this.stat, this.index, (ushort)0));
					list.Add(new OutputTimeCodeStatus(this.stat, this.index, (ushort)1));
					this.timecodeStatus = new ReadOnlyCollection<OutputTimeCodeStatus>(list);
				}
				return this.timecodeStatus;
			}
		}
	}
}
