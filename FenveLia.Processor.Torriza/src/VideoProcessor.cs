/*
 * Exposes the video part of the parameter block as lists of per-channel wrappers, plus
 * single-instance system, option and LTC settings. Each list is built on first access by stepping
 * a byte offset through two channels 2754 bytes apart from a fixed start and casting the result to
 * the wrapper's struct type; the list is then cached read-only. Synchronizers, ColorProcessors and
 * Ancillaries all view the same control region, so a change made through one is visible through
 * the others. No wrapper owns memory; all share the CoreParameter and block pointer passed in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using TORRIZA = FenveLia.TORRIZA;
using Common = FenveLia.TORRIZA.Enums.Common;
using Video = FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	public class VideoProcessor
	{
		/// <summary>
		/// Byte distance between the two channels' regions; the loops run at offset 0 and 2754,
		/// giving two entries each.
		/// </summary>
		private const int channelSize = 2754;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private CoreParameter core_;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private unsafe TORRIZA_PARAM_V2* param_;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private ReadOnlyCollection<Synchronizer> fs_;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private ReadOnlyCollection<Converter> conv_;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private ReadOnlyCollection<ColorProcess> cp_;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private ReadOnlyCollection<Ancillary> anc_;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private ReadOnlyCollection<FrameDelay> fd_;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private VideoSystem vs_;

		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private VideoOption op_;


		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		internal unsafe VideoProcessor(CoreParameter core, TORRIZA_PARAM_V2* param)
		{
			this.core_ = core;
			this.param_ = param;
		}

		public unsafe IReadOnlyList<Synchronizer> Synchronizers
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (fs_ == null)
				{
					var list = new List<Synchronizer>();

					// Offsets are in bytes because param_ is cast to byte* first: channel 0 starts
					// at byte 8198 (short index 4099) and channel 1 at 8198 + 2754 = 10952.
					for (int offset = 0; offset < channelSize * 2; offset += channelSize)
					{
						list.Add(new Synchronizer(core_, (TORRIZA_CONTROL_V2*)((byte*)param_ + 8198 + offset)));
					}
					fs_ = new ReadOnlyCollection<Synchronizer>(list);
				}
				return fs_;
			}
		}
		public unsafe IReadOnlyList<Converter> Converters
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (conv_ == null)
				{
					var list = new List<Converter>();

					int index = 0;
					for (int offset = 0; offset < channelSize * 2; offset += channelSize)
					{
						// Converters also receive their position, 0 or 1, from index++; their
						// region starts at byte 8454, which is 256 bytes after the control region.
						list.Add(new Converter(index++, core_, (TORRIZA_CONV_V2*)((byte*)param_ + 8454 + offset)));
					}
					conv_ = new ReadOnlyCollection<Converter>(list);
				}
				return conv_;
			}
		}
		public unsafe IReadOnlyList<ColorProcess> ColorProcessors
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (cp_ == null)
				{
					var list = new List<ColorProcess>();

					int index = 0;
					for (int offset = 0; offset < channelSize * 2; offset += channelSize)
					{
						var p = param_;
						// Both channels receive the same STATUS pointer, so they share one status
						// field alongside their own control region.
						list.Add(new ColorProcess(core_, (TORRIZA_CONTROL_V2*)((byte*)p + 8198 + offset), &p->STATUS, index++));
					}
					cp_ = new ReadOnlyCollection<ColorProcess>(list);
				}
				return cp_;
			}
		}
		public unsafe IReadOnlyList<Ancillary> Ancillaries
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (anc_ == null)
				{
					var list = new List<Ancillary>();

					int index = 0;
					for (int offset = 0; offset < channelSize * 2; offset += channelSize)
					{
						var p = param_;
						// Uses the same control region as the synchronizers, together with the
						// shared TRIGGER field and the channel index.
						list.Add(new Ancillary(core_, (TORRIZA_CONTROL_V2*)((byte*)p + 8198 + offset), &p->TRIGGER, index++));
					}
					anc_ = new ReadOnlyCollection<Ancillary>(list);
				}
				return anc_;
			}
		}
		public unsafe IReadOnlyList<FrameDelay> FrameDelays
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (fd_ == null)
				{
					var list = new List<FrameDelay>();

					for (int offset = 0; offset < channelSize * 2; offset += channelSize)
					{
						// Frame delay regions start at byte 9414, which is 1216 bytes after the
						// control region, and step by channelSize like the others.
						list.Add(new FrameDelay(core_, (TORRIZA_FRAME_DELAY_V2*)((byte*)param_ + 9414 + offset)));
					}
					fd_ = new ReadOnlyCollection<FrameDelay>(list);
				}
				return fd_;
			}
		}
		public unsafe VideoSystem Sys
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (vs_ == null)
				{
					// VideoSystem is given the whole block rather than a channel offset.
					vs_ = new VideoSystem(core_, param_);
				}
				return vs_;
			}
		}
		public unsafe VideoOption Opt
		{
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (op_ == null)
				{
					var p = param_;
					// Only OPTION_SLOT_A is wrapped, and VideoOption is given that field's address
					// rather than the whole block.
					op_ = new VideoOption(core_, &p->OPTION_SLOT_A);
				}
				return op_;
			}
		}

		public unsafe global::FenveLia.TORRIZA.Enums.Ancillary.LtcOutputSource LtcOutputSource
		{
			// Read through Int32ToEnum and written through core, like the other enum settings.
			get => Helper.Int32ToEnum<global::FenveLia.TORRIZA.Enums.Ancillary.LtcOutputSource>(param_->LTC_OUT_SEL);
			set => core_.SetValue(&param_->LTC_OUT_SEL, value);
		}
	}
}
