/*
 * Exposes the ancillary-data status of one input, chosen by index, from a shared TORRIZA_STATUS_V2
 * block. Each view object is built from the block pointer and the index on first access, cached in
 * a field, and the same instance is returned on every later get.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
	public sealed unsafe class VideoStatusAncillaryInput
	{
		readonly TORRIZA_STATUS_V2* stat;
		ushort index;

		ReadOnlyCollection<VideoPayloadID> payloadId;
		ReadOnlyCollection<AncillaryInformation> ancInfo;
		InputTimeCodeStatus timecodeStatus;
		AribB39Status aribB39Status;

		internal VideoStatusAncillaryInput(TORRIZA_STATUS_V2* stat, ushort index)
		{
			this.stat = stat;
			this.index = index;
		}


		public InputTimeCodeStatus TimeCodeStatus
		{
			get
			{
				if (this.timecodeStatus is null)
					this.timecodeStatus = new InputTimeCodeStatus((TORRIZA_ATC_STAT_V2*)((IntPtr)stat + (this.index + 54) * 32));
				return this.timecodeStatus;
			}
		}

		public IReadOnlyList<AncillaryInformation> Info
		{
			get
			{
				if (this.ancInfo is null)
				{
					var list = new List<AncillaryInformation>();
					// Builds sixteen entries, each given the same block and input index plus its
					// own position from 0 to 15.
					for (var t = 0; t < 16; t++) list.Add(new AncillaryInformation(this.stat, this.index, (ushort)t));
					this.ancInfo = new ReadOnlyCollection<AncillaryInformation>(list);
				}
				return this.ancInfo;
			}
		}

		public AribB39Status B39Status
		{
			get
			{
				if (this.aribB39Status is null)
					this.aribB39Status = new AribB39Status(this.stat, this.index);
				return this.aribB39Status;
			}
		}
	}
}
