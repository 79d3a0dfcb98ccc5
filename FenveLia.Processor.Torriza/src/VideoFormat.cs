/*
 * Presents a hardware format-status block as read-only properties. FormatStatus adds an optional
 * TRS error counter and an error-reset register, and FormatStatusBase offers the same reads
 * without them. Both classes create a VideoPayloadID on the first PayloadId access and keep it.
 * That object reads through a pointer into the status block on each index, so it returns current
 * bytes rather than a snapshot. FrameDelay is a separate settable block whose writes go through
 * CoreParameter.SetValue: enum fields are passed as they are, and integer fields are passed with
 * an explicit range and step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.Processor.Torriza
{
	/// <summary>Provides video format monitoring interface</summary>
	public sealed class FormatStatus
	{
		private readonly unsafe TORRIZA_STATUS_FORMAT_V2 *status;
		/// <summary>
		/// trs and reset may be null, so TrsError and ErrorReset check them before dereferencing.
		/// </summary>
		private readonly unsafe ushort *trs;
		private readonly unsafe ushort *reset;
		private CoreParameter core;
		private IReadOnlyList<IReadOnlyList<byte>> payloadId;

		internal unsafe FormatStatus(CoreParameter core, TORRIZA_STATUS_FORMAT_V2 *status, ushort *trs, ushort *reset)
		{
			this.status = status;
			this.trs = trs;
			this.reset = reset;
			this.core  = core;
		}

		/// <summary>
		/// With trs, reset and core all null, TrsError and ErrorReset read 0, and writes to
		/// ErrorReset have no effect.
		/// </summary>
		internal unsafe FormatStatus(TORRIZA_STATUS_FORMAT_V2 *status)
		{
			this.status = status;
			this.trs   = null;
			this.reset = null;
			this.core  = null;
		}

		//-- get video standard
		public unsafe FormatStandardStatus Standard {
			get { return Helper.Int32ToEnum<FormatStandardStatus>(status->standard); }
		}

		//-- get frame line
		public unsafe FormatHorizontalSizeStatus HorizontalSize {
			get { return Helper.Int32ToEnum<FormatHorizontalSizeStatus>(status->h_size); }
		}

		//-- get frame rate
		public unsafe FormatRateStatus FrameRate {
			get { return Helper.Int32ToEnum<FormatRateStatus>(status->frame_rate); }
		}

		//-- get num of sampling structure
		public unsafe FormatLevelStatus MappingStructure {
			get { return Helper.Int32ToEnum<FormatLevelStatus>(status->level); }
		}

		//-- get num of division
		public unsafe FormatDivisionStatus Division {
			get { return Helper.Int32ToEnum<FormatDivisionStatus>(status->division); }
		}

		//-- get processor status
		public unsafe FormatErrorStatus Status {
			get { return Helper.Int32ToEnum<FormatErrorStatus>(status->status); }
		}

		//-- get vpid (1st and 2nd packet)
		public unsafe IReadOnlyList<IReadOnlyList<byte>> PayloadId {
			get {
				// The object is cached, but it reads through its pointer on every index, so later
				// hardware changes still show.
				if (payloadId == null) {          // Not initialized yet
					payloadId = new VideoPayloadID(status);
				}
				return payloadId;
			}
		}

		//-- get trs error
		public unsafe int TrsError {
			get {
				ushort *tr = trs;
				// A null pointer means no TRS register is attached, and that case is reported as 0
				// errors.
				return tr == null ? 0 : *tr;
			}
		}

		//-- control reference error
		public unsafe int ErrorReset {
			get {
				ushort *er = reset;
				return er == null ? 0 : Helper.Clip(*er, 0, 7, 1);
			}
			set {
				ushort *er = reset;
				// The write needs both the reset pointer and core; if either is missing, the value
				// is dropped without error.
				if (er != null)
					core?.SetValue(er, value, 0, 7, 1);
			}
		}
	}

	public sealed class VideoPayloadID : IReadOnlyList<IReadOnlyList<byte>>
	{
		/// <summary>
		/// Index 1 reads offsets 4 to 7 from this pointer, so both packets are taken from one run
		/// of 8 bytes.
		/// </summary>
		private readonly unsafe byte *vpid;
		private ReadOnlyCollection<uint> payloadId;

		internal unsafe VideoPayloadID(TORRIZA_STATUS_FORMAT_V2 *stat)
		{
			// Only an address is kept, so the object depends on the status block staying at that
			// address.
			vpid = stat->vpid._1st;
		}

		public unsafe IReadOnlyList<byte> this[int index] {
			get {
				// Two packets of 4 bytes each: index 0 reads vpid[0] to vpid[3], index 1 reads
				// vpid[4] to vpid[7], and any other index throws.
				if (index >= 0 && index <= 1) {
					// A new list is built on each call, so changes a caller makes to it don't
					// reach the hardware bytes.
					List<byte> payload = new List<byte>();
					for (int cnt = 0; cnt < 4; cnt++) {
						payload.Add(vpid[index * 4 + cnt]);
					}
					return payload;
				} else {
					throw new ArgumentOutOfRangeException(nameof(index));
				}
			}
		}


		//---------------- Implement IReadOnlyCollection ----------------
		public int Count => 2;


		//---------------- Implement IEnumerable ----------------
		public IEnumerator<IReadOnlyList<byte>> GetEnumerator()
		{
			// Both packets are copied before iteration starts, so bytes that change mid-loop are
			// not seen.
			List<IReadOnlyList<byte>> values = new List<IReadOnlyList<byte>>();
			values.Add(this[0]);
			values.Add(this[1]);
			return values.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{ return GetEnumerator(); }
	}

	/// <summary>
	/// Same reads as FormatStatus, built from a status pointer alone, with no TRS or reset access.
	/// </summary>
	public class FormatStatusBase
	{
		private readonly unsafe TORRIZA_STATUS_FORMAT_V2 *status_;
		private IReadOnlyList<IReadOnlyList<byte>> payload_id_;

		internal unsafe FormatStatusBase(TORRIZA_STATUS_FORMAT_V2 *status)
		{
			status_ = status;
		}

		//-- get video standard
		public unsafe FormatStandardStatus Standard {
			get { return Helper.Int32ToEnum<FormatStandardStatus>(status_->standard); }
		}

		//-- get frame line
		public unsafe FormatHorizontalSizeStatus HorizontalSize {
			get { return Helper.Int32ToEnum<FormatHorizontalSizeStatus>(status_->h_size); }
		}

		//-- get frame rate
		public unsafe FormatRateStatus FrameRate {
			get { return Helper.Int32ToEnum<FormatRateStatus>(status_->frame_rate); }
		}

		//-- get num of sampling structure
		public unsafe FormatLevelStatus MappingStructure {
			get { return Helper.Int32ToEnum<FormatLevelStatus>(status_->level); }
		}

		//-- get num of division
		public unsafe FormatDivisionStatus Division {
			get { return Helper.Int32ToEnum<FormatDivisionStatus>(status_->division); }
		}

		//-- get processor status
		public unsafe FormatErrorStatus Status {
			get { return Helper.Int32ToEnum<FormatErrorStatus>(status_->status); }
		}

		//-- get vpid (1st and 2nd packet)
		public unsafe IReadOnlyList<IReadOnlyList<byte>> PayloadId {
			get {
				if (payload_id_ == null) {        // Not initialized yet
					payload_id_ = new VideoPayloadID(status_);
				}
				return payload_id_;
			}
		}
	}

	public class FrameDelay
	{
		private CoreParameter core;
		private unsafe TORRIZA_FRAME_DELAY_V2 *param;

		internal unsafe FrameDelay(CoreParameter core, TORRIZA_FRAME_DELAY_V2 *param)
		{
			this.core = core;
			this.param = param;
		}

		//-- get/set sync/delay through select
		public unsafe FenveLia.TORRIZA.Enums.Video.SyncDelayThrough SyncDelayThrough {
			get { return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Video.SyncDelayThrough>(param->select); }
			// Unlike the integer properties, no explicit bounds are passed here.
			set { core.SetValue(&param->select, value); }
		}

		//-- get/set matching amount of video/audio delay
		public unsafe FenveLia.TORRIZA.Enums.Video.MatchingAmountDelay DelayMode {
			get { return Helper.Int32ToEnum<FenveLia.TORRIZA.Enums.Video.MatchingAmountDelay>(param->delay_mode); }
			set { core.SetValue<FenveLia.TORRIZA.Enums.Video.MatchingAmountDelay>(&param->delay_mode, value); }
		}

		//-- get/set delay adjust value of horizontal direction
		public unsafe int AdjustH {
			// These bounds match the converter's AdjDelay_H and AdjDelay_V properties.
			get { return Helper.Clip((int)(param->adj_h), -2750, 2750, 1); }
			set { core.SetValue(&param->adj_h, value, -2750, 2750, 1); }
		}

		//-- get/set delay adjust value of vertical direction
		public unsafe int AdjustV {
			get { return Helper.Clip((int)(param->adj_v), -563, 563, 1); }
			set { core.SetValue(&param->adj_v, value, -563, 563, 1); }
		}

		//-- get/set delay value (frame)
		public unsafe int Delay {
			// Range 0 to 80 with step 5 gives 17 settings: 0, 5, 10, ... 80.
			get { return Helper.Clip((int)(param->delay), 0, 80, 5); }
			set { core.SetValue(&param->delay, value, 0, 80, 5); }
		}
	}
}
