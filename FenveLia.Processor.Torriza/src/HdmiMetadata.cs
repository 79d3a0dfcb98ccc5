/*
 * Maps the HDMI metadata output block two ways: HdmiMetadataOutputStatus as a read-only view and
 * HdmiMetadataSettings as a read-write view over the same struct type. Scalar fields are read
 * through Helper.Int32ToEnum or Helper.Clip, or by direct cast in the settings view, and written
 * through CoreParameter.SetValue with the same bounds as the read. The red, green, blue and
 * white-point primaries are x/y pair objects built on first access from the address of each _x
 * field and cached, so repeated access returns the same object.
 */
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	public sealed unsafe class HdmiMetadataOutputStatus
	{
		private TORRIZA_HDMI_METADATA_OUTPUT* status;

		internal HdmiMetadataOutputStatus( TORRIZA_HDMI_METADATA_OUTPUT* status )
		{
			this.status = status;
		}

		public HdmiMetadataOutput Out
		{
			get { return Helper.Int32ToEnum<HdmiMetadataOutput>( *(short*)&status->HdmiMetaOut ); }
		}

		public HdmiMetadataOverwrite Overwrite
		{
			get { return Helper.Int32ToEnum<HdmiMetadataOverwrite>( *(short*)&status->HdmiMeta_Overwrite ); }
		}

		public HdmiMetadataEotf Eotf
		{
			get { return Helper.Int32ToEnum<HdmiMetadataEotf>( *(short*)&status->HdmiMetaEotf ); }
		}

		public HdmiMetadataGamut Gamut
		{
			get { return Helper.Int32ToEnum<HdmiMetadataGamut>( *(short*)&status->HdmiMetaGamut ); }
		}

		public HdmiMetadataGamutStatusItem Red
		{
			get
			{
				if ( red_ == null )
					red_ = new HdmiMetadataGamutStatusItem( &status->HdmiMetaRedPrimary_x );
				return red_;
			}
		}
		/// <summary>
		/// Internal rather than private, so other code in the assembly can read or replace the
		/// cached item.
		/// </summary>
		internal HdmiMetadataGamutStatusItem red_;

		public HdmiMetadataGamutStatusItem Green
		{
			get
			{
				if ( green_ == null )
					green_ = new HdmiMetadataGamutStatusItem( &status->HdmiMetaGreenPrimary_x );
				return green_;
			}
		}
		internal HdmiMetadataGamutStatusItem green_;

		public HdmiMetadataGamutStatusItem Blue
		{
			get
			{
				if ( blue_ == null )
					blue_ = new HdmiMetadataGamutStatusItem( &status->HdmiMetaBluePrimary_x );
				return blue_;
			}
		}
		internal HdmiMetadataGamutStatusItem blue_;

		public HdmiMetadataGamutStatusItem WhitePoint
		{
			get
			{
				if ( whitePoint_ == null )
					whitePoint_ = new HdmiMetadataGamutStatusItem( &status->HdmiMetaWhitePoint_x );
				return whitePoint_;
			}
		}
		internal HdmiMetadataGamutStatusItem whitePoint_;

		public int DisplayLumiMax
		{
			// Bounds 0 to 65535 with step 1 are the full range of a 16-bit unsigned word.
			get { return Helper.Clip( status->HdmiMetaDisplayLumiMax, 0, 65535, 1 ); }
		}

		public int DisplayLumiMin
		{
			get { return Helper.Clip( status->HdmiMetaDisplayLumiMin, 0, 65535, 1 ); }
		}

		public int MaxCll
		{
			get { return Helper.Clip( status->HdmiMetaMaxCLL, 0, 65535, 1 ); }
		}

		public int MaxFall
		{
			get { return Helper.Clip( status->HdmiMetaMaxFALL, 0, 65535, 1 ); }
		}

		public HdmiMetadataGamutSelect GamutSel
		{
			// GamutSel is read through a ushort pointer, unlike the short reads above, and neither
			// view has a setter for it.
			get { return Helper.Int32ToEnum<HdmiMetadataGamutSelect>( *(ushort*)&status->HdmiMetaGamutSelect ); }
		}
	}

	/// <summary>
	/// Settable x/y pair over two adjacent ushort words; both coordinates use the bounds 0 to
	/// 50000, step 1, on get and set, and the properties are virtual so a subclass can replace
	/// them.
	/// </summary>
	public unsafe class HdmiMetadataGamutSettingItem
	{
		private CoreParameter core;
		private ushort* ptr;

		internal HdmiMetadataGamutSettingItem( CoreParameter core, ushort* ptr )
		{
			this.core = core;
			this.ptr = ptr;
		}

		public virtual int X
		{
			get { return Helper.Clip( *ptr, 0, 50000, 1 ); }
			set { core.SetValue( ptr, value, 0, 50000, 1 ); }
		}

		public virtual int Y
		{
			// ptr + 1 moves one ushort, 2 bytes, to the y coordinate.
			get { return Helper.Clip( *(ptr + 1 ), 0, 50000, 1 ); }
			set { core.SetValue( ptr + 1, value, 0, 50000, 1 ); }
		}
	}

	/// <summary>
	/// Read-only counterpart of HdmiMetadataGamutSettingItem with the same layout and bounds, and
	/// no CoreParameter since it writes nothing.
	/// </summary>
	public unsafe class HdmiMetadataGamutStatusItem
	{
		private ushort* ptr;

		internal HdmiMetadataGamutStatusItem( ushort* ptr )
		{
			this.ptr = ptr;
		}

		public virtual int X
		{
			get { return Helper.Clip( *ptr, 0, 50000, 1 ); }
		}

		public virtual int Y
		{
			get { return Helper.Clip( *(ptr + 1), 0, 50000, 1 ); }
		}
	}

	/// <summary>
	/// Unlike the status view, the enum getters here cast the short directly instead of calling
	/// Helper.Int32ToEnum.
	/// </summary>
	public sealed unsafe class HdmiMetadataSettings
	{
		private TORRIZA_HDMI_METADATA_OUTPUT* param;
		private CoreParameter core;

		internal HdmiMetadataSettings( CoreParameter core, TORRIZA_HDMI_METADATA_OUTPUT* param )
		{
			this.param = param;
			this.core = core;
		}

		public HdmiMetadataOutput Out
		{
			get { return (HdmiMetadataOutput)(*(short*)&param->HdmiMetaOut); }
			set { core.SetValue( (short*)&param->HdmiMetaOut, value ); }
		}

		public HdmiMetadataOverwrite Overwrite
		{
			get { return (HdmiMetadataOverwrite)(*(short*)&param->HdmiMeta_Overwrite); }
			set { core.SetValue( (short*)&param->HdmiMeta_Overwrite, value ); }
		}

		public HdmiMetadataEotf Eotf
		{
			get { return (HdmiMetadataEotf)(*(short*)&param->HdmiMetaEotf); }
			set { core.SetValue( (short*)&param->HdmiMetaEotf, value ); }
		}

		public HdmiMetadataGamut Gamut
		{
			get { return (HdmiMetadataGamut)(*(short*)&param->HdmiMetaGamut); }
			set { core.SetValue( (short*)&param->HdmiMetaGamut, value ); }
		}

		public HdmiMetadataGamutSettingItem Red
		{
			get
			{
				if ( red_ == null )
					red_ = new HdmiMetadataGamutSettingItem( core, &param->HdmiMetaRedPrimary_x );
				return red_;
			}
		}
		internal HdmiMetadataGamutSettingItem red_;

		public HdmiMetadataGamutSettingItem Green
		{
			get
			{
				if ( green_ == null )
					green_ = new HdmiMetadataGamutSettingItem( core, &param->HdmiMetaGreenPrimary_x );
				return green_;
			}
		}
		internal HdmiMetadataGamutSettingItem green_;

		public HdmiMetadataGamutSettingItem Blue
		{
			get
			{
				if ( blue_ == null )
					blue_ = new HdmiMetadataGamutSettingItem( core, &param->HdmiMetaBluePrimary_x );
				return blue_;
			}
		}
		internal HdmiMetadataGamutSettingItem blue_;

		public HdmiMetadataGamutSettingItem WhitePoint
		{
			get
			{
				if ( whitePoint_ == null )
					whitePoint_ = new HdmiMetadataGamutSettingItem( core, &param->HdmiMetaWhitePoint_x );
				return whitePoint_;
			}
		}
		internal HdmiMetadataGamutSettingItem whitePoint_;

		public int DisplayLumiMax
		{
			get { return Helper.Clip( param->HdmiMetaDisplayLumiMax, 0, 65535, 1 ); }
			set { core.SetValue( &param->HdmiMetaDisplayLumiMax, value, 0, 65535, 1 ); }
		}

		public int DisplayLumiMin
		{
			get { return Helper.Clip( param->HdmiMetaDisplayLumiMin, 0, 65535, 1 ); }
			set { core.SetValue( &param->HdmiMetaDisplayLumiMin, value, 0, 65535, 1 ); }
		}

		public int MaxCll
		{
			get { return Helper.Clip( param->HdmiMetaMaxCLL, 0, 65535, 1 ); }
			set { core.SetValue( &param->HdmiMetaMaxCLL, value, 0, 65535, 1 ); }
		}

		public int MaxFall
		{
			get { return Helper.Clip( param->HdmiMetaMaxFALL, 0, 65535, 1 ); }
			set { core.SetValue( &param->HdmiMetaMaxFALL, value, 0, 65535, 1 ); }
		}

		public HdmiMetadataGamutSelect GamutSel
		{
			get { return Helper.Int32ToEnum<HdmiMetadataGamutSelect>( *(ushort*)&param->HdmiMetaGamutSelect ); }
		}
	}
}
