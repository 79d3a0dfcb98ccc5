/*
 * Typed view over the common video fields of a shared block; it reads fields directly and writes
 * them through CoreParameter with the limits shown.
 */
using System;

using TORRIZA = FenveLia.TORRIZA;
using Common = FenveLia.TORRIZA.Enums.Common;
using Video = FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	public class VideoCommon
	{
		private readonly CoreParameter core;
		private readonly unsafe TORRIZA_VIDEO_COMMON_V2* param;

		internal unsafe VideoCommon(CoreParameter core, TORRIZA_VIDEO_COMMON_V2* param)
		{
			this.core = core;
			this.param =param;
		}

		public unsafe Video.GenlockSource GenlockSource
		{
			get => Helper.Int32ToEnum<Video.GenlockSource>((int)param->GENLOCK_OUT_SEL);
			set => core.SetValue(&param->GENLOCK_OUT_SEL, value);
		}
		public unsafe bool SimulModeEnabled
		{
			get => Convert.ToBoolean(param->SIM_MOD_ENA);
			// Stored as 0 or 1 within the limits passed to core; any non-zero stored value reads
			// as true.
			set => core.SetValue(&param->SIM_MOD_ENA, Convert.ToInt32(value), 0, 1, 1);
		}
		public unsafe int SimulModeRatio
		{
			// The getter clips with the same -240 to 240 limits that the setter passes, so both
			// directions use one range.
			get => Helper.Clip((int)param->SIM_MOD_VAL, -240, 240, 1);
			set => core.SetValue(&param->SIM_MOD_VAL, value, -240, 240, 1);
		}
	}
}
