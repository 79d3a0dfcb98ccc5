/*
 * Offers two views of HDMI format fields. HdmiSettings reads and writes the control block, casting
 * each raw short straight to its enum and writing through CoreParameter.SetValue, while HdmiStatus
 * reads the status block only and converts through Helper.Int32ToEnum. Both reinterpret each
 * field's address as a short pointer, so only the field's first two bytes are used.
 */
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.Processor.Torriza
{
	public unsafe sealed class HdmiSettings
	{
		private TORRIZA_HDMI_CTRL_V2* param;
		private CoreParameter core;

		internal HdmiSettings( CoreParameter core, TORRIZA_HDMI_CTRL_V2* param )
		{
			this.param = param;
			this.core = core;
		}

		public HdmiMode Mode
		{
			// A direct enum cast keeps any stored number, even one that matches no member of
			// HdmiMode.
			get { return (HdmiMode)(*(short*)&param->Hdmi_Mode); }
			set { core.SetValue( (short*)&param->Hdmi_Mode, value ); }
		}

		public HdmiColorSpace ColorSpace
		{
			get { return (HdmiColorSpace)(*(short*)&param->HdmiColorSpace); }
			set { core.SetValue( (short*)&param->HdmiColorSpace, value ); }
		}

		public HdmiRgbRange RgbRange
		{
			get { return (HdmiRgbRange)(*(short*)&param->HdmiRGBRange); }
			set { core.SetValue( (short*)&param->HdmiRGBRange, value ); }
		}

		public HdmiColorimetry Colorimetry
		{
			get { return (HdmiColorimetry)(*(short*)&param->HdmiColorimetry); }
			set { core.SetValue( (short*)&param->HdmiColorimetry, value ); }
		}
	}

	/// <summary>
	/// Takes no CoreParameter, because it has no setters.
	/// </summary>
	public unsafe sealed class HdmiStatus
	{
		private TORRIZA_STATUS_HDMI_V2* status;

		internal HdmiStatus( TORRIZA_STATUS_HDMI_V2* status )
		{
			this.status = status;
		}

		public HdmiColorSpace ColorSpace
		{
			get { return Helper.Int32ToEnum<HdmiColorSpace>( *(short*)&status->Stat_HdmiColorSpace ); }
		}

		public HdmiRgbRange RgbRange
		{
			get { return Helper.Int32ToEnum<HdmiRgbRange>( *(short*)&status->Stat_HdmiRGBRange ); }
		}

		public HdmiColorimetry Colorimetry
		{
			get { return Helper.Int32ToEnum<HdmiColorimetry>( *(short*)&status->Stat_HdmiColorimetry ); }
		}

		public HdmiComponent Component
		{
			get { return Helper.Int32ToEnum<HdmiComponent>( *(short*)&status->Stat_HdmiComponent ); }
		}
	}
}
