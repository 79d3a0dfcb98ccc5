/*
 * Wraps SFP C4 module data: per-input format status with a resettable TRS error counter, output
 * source selectors and a UHD link setting in the control block, output format status stored inside
 * the status block, and per-module status that groups two inputs with a module record. Objects are
 * located by an index or by byte offsets from the start of a block, and lists and sub-objects are
 * created on first access and cached.
 */
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenveLia.Processor.Torriza
{
	public unsafe partial class SFPC4InputFormatStatus : FormatStatusBase
	{
		private readonly FA96SFPC4_STAT* status_; // dynamic
		private readonly TORRIZA_TRIGGER_V2* trigger_; // control
		private int index_;
		private CoreParameter core_;

		public int TrsError
		{
			// index_ is the flat input number (module * 2 + input) as built by
			// SFPC4RxModuleStatus, so it selects one element of the TRS error array.
			get { return *(status_->Stat_SFPC4_TRSError + index_); }
		}

		public int ErrorReset
		{
			get { return *(trigger_->SFPC4_TRSErrorReset + index_); }
			// Writes the matching element of the trigger block through SetValue with bounds 0 to
			// 7, step 1.
			set { core_.SetValue(trigger_->SFPC4_TRSErrorReset + index_, value, 0, 7, 1); }
		}

		public RxDisplayType Display
		{
			get { return Helper.Int32ToEnum<RxDisplayType>(*(ushort*)&status_->Stat_SFPC4_RxDisplay[index_]); }
		}

		public RxBitRate BitRate
		{
			get { return Helper.Int32ToEnum<RxBitRate>(*(ushort*)&status_->Stat_SFPC4_RxBitRate[index_]); }
		}
	}

	public unsafe class SFPC4OutputSourceComponent
	{
		private CoreParameter core;
		private ushort* ptr;

		internal SFPC4OutputSourceComponent(CoreParameter core, ushort* ptr)
		{
			this.core = core;
			this.ptr = ptr;
		}

		public SFPC4OutputSource Source
		{
			get { return (SFPC4OutputSource)(*ptr); }
			set { core.SetValue(ptr, value); }
		}
	}

	public unsafe class SFPC4OutputFormatStatus : FormatStatusBase
	{
		internal SFPC4OutputFormatStatus(FA96SFPC4_STAT* status, int index)
			: base((TORRIZA_STATUS_FORMAT_V2*)((byte*)status + index * 20 + 88))
		{
		}
	}

	public unsafe class SFPC4OutputSettings
	{
		private CoreParameter core;
		private FA96SFPC4_CTRL* param;
		private System.Collections.ObjectModel.ReadOnlyCollection<Torriza.SFPC4OutputSourceComponent> outsrc;

		internal SFPC4OutputSettings(CoreParameter core, FA96SFPC4_CTRL* ptr)
		{
			this.core = core;
			this.param = ptr;
		}

		public IReadOnlyList<Torriza.SFPC4OutputSourceComponent> OutputSource
		{
			get
			{
				if (outsrc == null)
				{
					var list = new List<SFPC4OutputSourceComponent>();
					// Two source selectors in the first 4 bytes of the control block, at bytes 0
					// and 2.
					for (int i = 0; i < 2 * 2; i += 2)
					{
						list.Add(new Torriza.SFPC4OutputSourceComponent(core, (ushort*)((byte*)param + i + 0)));
					}
					outsrc = new ReadOnlyCollection<Torriza.SFPC4OutputSourceComponent>(list);
				}
				return outsrc;
			}
		}

		public SFPC4OutputUhdLink UhdLink
		{
			get { return (SFPC4OutputUhdLink)(*(ushort*)&param->SFPC4_OutUhdLink); }
			set { core.SetValue(&param->SFPC4_OutUhdLink, value); }
		}
	}

	public unsafe class SFPC4RxModuleStatus
	{
		private readonly FA96SFPC4_STAT* status_;
		private readonly TORRIZA_TRIGGER_V2* trigger_;
		private int index_;
		private System.Collections.ObjectModel.ReadOnlyCollection<Torriza.SFPC4InputFormatStatus> inputs_;
		private SFPModuleStatus module_;
		private CoreParameter core_;

		internal SFPC4RxModuleStatus(CoreParameter core, FA96SFPC4_STAT* status, TORRIZA_TRIGGER_V2* trigger, int index)
		{
			status_ = status;
			trigger_ = trigger;
			index_ = index;
			core_ = core;
		}

		public IReadOnlyList<Torriza.SFPC4InputFormatStatus> Inputs
		{
			get
			{
				if (inputs_ == null)
				{
					var list = new List<Torriza.SFPC4InputFormatStatus>();
					for (int i = 0; i < 2; i++)
					{
						// Module m owns flat inputs 2m and 2m + 1; module 1 gets inputs 2 and 3.
						list.Add(new Torriza.SFPC4InputFormatStatus(core_, status_, trigger_, index_ * 2 + i));
					}
					inputs_ = new ReadOnlyCollection<Torriza.SFPC4InputFormatStatus>(list);
				}
				return inputs_;
			}
		}

		public SFPModuleStatus Module
		{
			get
			{
				if (module_ == null)
				{
					// Module records start at byte 184 with a 192-byte stride, so module 1's
					// record begins at byte 376.
					module_ = new SFPModuleStatus((FA96SFPC4_MODULE_STAT*)((byte*)status_ + index_ * 192 + 184));
				}
				return module_;
			}
		}
	}
}
