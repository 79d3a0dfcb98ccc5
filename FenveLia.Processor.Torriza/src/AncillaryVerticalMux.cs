/*
 * Exposes the ancillary vertical multiplexing fields of one TORRIZA_ANC_V_MUX_V2 block as typed
 * properties. Each getter reads a 16-bit field at a fixed byte offset from param and converts it
 * through Helper.Int32ToEnum. Each setter passes that field's address to core.SetValue rather than
 * writing the field itself. The fields sit at offsets 0 to 10 in 2-byte steps, and the user packet
 * line data begins at offset 12. Only pointers are stored, so every access reads the current
 * contents of the block.
 */
namespace FenveLia.Processor.Torriza
{
	public class AncillaryVerticalMux
	{
		CoreParameter core;
		/// <summary>
		/// Every property dereferences this pointer, so the block must stay valid for the whole
		/// lifetime of this object and of the lines object built from it.
		/// </summary>
		unsafe TORRIZA_ANC_V_MUX_V2* param;
		AncillaryUserPacketLines lines;

		internal unsafe AncillaryVerticalMux(CoreParameter core, TORRIZA_ANC_V_MUX_V2* param)
		{
			this.core = core;
			this.param = param;
		}

		public unsafe FenveLia.TORRIZA.Enums.Ancillary.VerticalMuxMode Mode
		{
			get
			{
				// Offset 0 is read as a signed short, unlike the unsigned fields that follow it.
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Ancillary.VerticalMuxMode>(*(short*)param);
			}
			set
			{
				core.SetValue((short*)param, value);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Ancillary.AribB37Embedded AribB37Embedded
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Ancillary.AribB37Embedded>(*(ushort*)((byte*)param + 2));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 2), value);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Ancillary.AribB39Embedded AribB39Embedded
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Ancillary.AribB39Embedded>(*(ushort*)((byte*)param + 4));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 4), value);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Ancillary.AribB39AudioModeEnabled AribB39AudioModeEnable
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Ancillary.AribB39AudioModeEnabled>(*(ushort*)((byte*)param + 8));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 8), value);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Ancillary.AribB39AudioMode AribB39AudioMode
		{
			get
			{
				// Offset 6 comes before the enable field at offset 8, so the property order does
				// not follow the memory layout.
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Ancillary.AribB39AudioMode>(*(ushort*)((byte*)param + 6));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 6), value);
			}
		}

		public unsafe FenveLia.TORRIZA.Enums.Ancillary.UserPacketEnable UserPacketEnable
		{
			get
			{
				return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Ancillary.UserPacketEnable>(*(ushort*)((byte*)param + 10));
			}
			set
			{
				core.SetValue((ushort*)((byte*)param + 10), value);
			}
		}

		public unsafe AncillaryUserPacketLines UserPacketLines
		{
			get
			{
				// The lines object is created on first use and cached, so every call returns the
				// same object over offset 12.
				if (lines == null)
					lines = new AncillaryUserPacketLines(core, (ushort*)((byte*)param + 12));
				return lines;
			}
		}
	}
}
