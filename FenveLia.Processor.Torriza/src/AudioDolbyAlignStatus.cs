/*
 * Read-only view of one Dolby E alignment status record made of three 16-bit fields: status at
 * offset 0, selected channel at 2 and line at 4. It has no setters and holds no CoreParameter.
 */
namespace FenveLia.Processor.Torriza
{
	public class AudioDolbyAlignStatus
	{
		unsafe TORRIZA_V2_DOLBY_ALIGN_STAT* stat;

		internal unsafe AudioDolbyAlignStatus(TORRIZA_V2_DOLBY_ALIGN_STAT* stat)
		{
			this.stat = stat;
		}

		public unsafe FenveLia.TORRIZA.Enums.Status.SelectedDolbyEChannel Selected
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Status.SelectedDolbyEChannel>(*(ushort*)((byte*)stat + 2));
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Status.DolbyEStatus Status
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Status.DolbyEStatus>(*(ushort*)stat);
			}
		}

		public unsafe int Line
		{
			get
			{
				return *(ushort*)((byte*)stat + 4);
			}
		}
	}
}
