/*
 * Exposes the Dante transmit clock field at byte 138 of a TORRIZA_96DNT_CTL_V2 block. It is read
 * as an enum and written through core_.SetValue.
 */
namespace FenveLia.Processor.Torriza
{
	public sealed class AudioDanteSystemSettings
	{
		private CoreParameter core_;
		unsafe TORRIZA_96DNT_CTL_V2* param_;

		internal unsafe AudioDanteSystemSettings(CoreParameter core, TORRIZA_96DNT_CTL_V2* param)
		{
			core_ = core;
			param_ = param;
		}

		public unsafe FenveLia.TORRIZA.Enums.Audio.DanteTransmitClock TransmitClock
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Audio.DanteTransmitClock>(*(ushort*)((byte*)param_ + 138));
			}
			set
			{
				core_.SetValue((ushort*)((byte*)param_ + 138), value);
			}
		}
	}
}
