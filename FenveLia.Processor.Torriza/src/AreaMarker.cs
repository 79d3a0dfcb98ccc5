/*
 * Wraps one TORRIZA_AREA_MARKER_V2 block of three 16-bit fields: display at offset 0, color at
 * offset 2 and a blink flag at offset 4. Getters read the field through the pointer on each
 * access, and setters go through core.SetValue.
 */
using System;

namespace FenveLia.Processor.Torriza
{
	public class AreaMarker
	{
		CoreParameter core;
		unsafe TORRIZA_AREA_MARKER_V2* param;

		internal unsafe AreaMarker(CoreParameter core, TORRIZA_AREA_MARKER_V2* param)
		{
			this.core = core;
			this.param = param;
		}

		public unsafe FenveLia.TORRIZA.Enums.Video.MarkerColor Color
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Video.MarkerColor>(*(ushort*)((byte*)param + 2));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 2), value);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Video.MarkerDisplay Display
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Video.MarkerDisplay>(*(ushort*)param);
			}
			set
			{
				core.SetValue((ushort*)param, value);
			}
		}

		public unsafe bool Blinked
		{
			get
			{
				// Any nonzero value reads as true; the setter writes 1 or 0, with bounds 0 to 1
				// and step 1.
				return Convert.ToBoolean(*(ushort*)((byte*)param + 4));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 4), Convert.ToInt32(value), 0, 1, 1);
			}
		}
	}
}
