/*
 * Typed view over the unit-wide setting fields of a shared TORRIZA_PARAM_V2 block. Getters read
 * the fields straight from memory and convert enum-backed ones with Helper.Int32ToEnum. Every
 * setter goes through CoreParameter.SetValue with the field's address, so all writes follow one
 * path. The instance does not own the block; it only keeps the pointer and CoreParameter it was
 * given.
 */
using TORRIZA = FenveLia.TORRIZA;
using Common = FenveLia.TORRIZA.Enums.Common;

namespace FenveLia.Processor.Torriza
{
	public class UnitSettings
	{
		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private CoreParameter core;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private unsafe TORRIZA_PARAM_V2* param;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private UnitEvent @event;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		internal unsafe UnitSettings(CoreParameter core, TORRIZA_PARAM_V2* param)
		{
			this.core = core;
			this.param = param;
		}

		public unsafe Common.RuControl LocalRemote
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The raw REMOTE value is converted by Int32ToEnum; the setter writes the enum
				// back through core at the same field address.
				return Helper.Int32ToEnum<Common.RuControl>(param->REMOTE);
			}
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				core.SetValue(&param->REMOTE, value);
			}
		}
		public unsafe Common.SystemMode SystemMode
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return Helper.Int32ToEnum<Common.SystemMode>(param->MODESEL);
			}
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				core.SetValue(&param->MODESEL, value);
			}
		}

		public unsafe uint IpAddress
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Returned as the stored uint, with no byte reordering or formatting.
				return param->TCP_IPaddr;
			}
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// The setters of the three address fields pass the new uint to core unchanged,
				// with no range limits given.
				core.SetValue(&param->TCP_IPaddr, value);
			}
		}
		public unsafe uint Subnet
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return param->TCP_Subnet;
			}
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				core.SetValue(&param->TCP_Subnet, value);
			}
		}
		public unsafe uint Gateway
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return param->TCP_Gateway;
			}
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				core.SetValue(&param->TCP_Gateway, value);
			}
		}
		public unsafe int PortNumber
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Read without range checks; the setter passes the int to core with no limits,
				// unlike the ranged setters in VideoCommon.
				return param->PORT;
			}
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				core.SetValue(&param->PORT, value);
			}
		}

		public unsafe UnitEvent UnitEvn
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (@event == null)
				{
					// Given the same core and block pointer, so it reads and writes the same
					// memory as this object.
					@event = new UnitEvent(core, param);
				}
				return @event;
			}
		}
		public unsafe Common.FrameDelayMode DelayMode
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Same pattern as LocalRemote: FDELAY is read through Int32ToEnum and written
				// through core.
				return Helper.Int32ToEnum<Common.FrameDelayMode>(param->FDELAY);
			}
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				core.SetValue(&param->FDELAY, value);
			}
		}
	}
}
