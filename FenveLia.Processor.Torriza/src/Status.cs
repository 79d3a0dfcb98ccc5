/*
 * Exposes a tree of read-only views over native device status memory, built only when first
 * requested. The root Status object hands out video, audio and slot views, and these hand out
 * per-channel, per-module and per-SFP views. All of them share the same status and trigger
 * pointers and the same CoreParameter. Each view holds only raw pointers, located either through
 * named struct fields or through fixed byte offsets from the start of a parent block. Each child
 * view is created on first access and then reused. Scalar getters dereference memory on every
 * call, so they report what the native block holds at that moment rather than a snapshot, and the
 * blocks must stay allocated at fixed addresses while any view is reachable.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza {
	/// <summary>
	/// SFPモジュール動作状態監視データ
	/// </summary>
	public class SFPModuleStatus {
		/// <summary>
		/// Points into native memory that this object neither allocates nor frees; every getter
		/// dereferences it, so it must stay valid and unmoved for as long as this object is used.
		/// </summary>
		private readonly unsafe FA96SFPC4_MODULE_STAT* status_;
		/// <summary>
		/// Child views are cached after their first build, but they still read live memory, so only
		/// the wrapper objects are reused, never the values.
		/// </summary>
		private ReadOnlyCollection<SFPModuleADValueStatus> ad_values_;
		/// <summary>
		/// Info and Thresholds take the addresses of named fields of the module block, while Status
		/// and AdValues use raw positions: Status reads the first UInt16 of the block and converts
		/// it with Helper.Int32ToEnum.
		/// </summary>
		private SFPModuleIdInfo info_;
		private SFPModuleAlarmWarnThresholds thresholds_;

		/// <summary>
		/// Stores the pointer as given with no null check, so a null or stale pointer fails only
		/// later, when a getter dereferences it.
		/// </summary>
		internal unsafe SFPModuleStatus(FA96SFPC4_MODULE_STAT* status) { status_ = status; }

		/// <summary>
		/// モジュール動作状態
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPMStatus Status => Helper.Int32ToEnum<SFPMStatus>(*((UInt16*)status_));

		/// <summary>
		/// モジュールのID情報
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPModuleIdInfo Info => info_ ?? (info_ = new SFPModuleIdInfo(&status_->id_info));

		/// <summary>
		/// モジュールの監視値とアラーム/ワーニング閾値
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPModuleAlarmWarnThresholds Thresholds => thresholds_ ??
			(thresholds_ = new SFPModuleAlarmWarnThresholds(&status_->alarm_and_warning_thresholds));

		/// <summary>
		/// モジュールの監視値
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<SFPModuleADValueStatus> AdValues
		{
			get {
				// A null cache means the list has not been built yet; every later call returns
				// this same collection instance.
				if (ad_values_ == null) {
					var list = new List<SFPModuleADValueStatus>();
					// The pointer is cast to Byte* before the offset is added, so offsets count
					// bytes rather than struct sizes. The loop runs for i = 0 and i = 26 (52 stops
					// it), so the two views sit at byte offsets 140 and 166 of the module block,
					// 26 bytes apart.
					for (var i = 0; i < 52; i += 26)
						list.Add(new SFPModuleADValueStatus((FA96SFPC4_MODULE_AD_VALUE_AND_STATUS*)
							((Byte*)status_ + i + 140)));
					// Wrapping the list in a ReadOnlyCollection keeps callers from adding or
					// removing entries through the returned interface.
					ad_values_ = new ReadOnlyCollection<SFPModuleADValueStatus>(list);
				}
				return ad_values_;
			}
		}
	}

	/// <summary>
	/// SFP-C4-A 動作状態監視
	/// </summary>
	public class SFPC4Status {
		/// <summary>
		/// This is the whole SFP-C4 block that SlotAStatus received; it is passed unchanged to
		/// every Rx and Tx view, and each view picks out its part by index.
		/// </summary>
		private readonly unsafe FA96SFPC4_STAT* status_;
		/// <summary>
		/// The trigger block is passed on only to the receive-side views; transmit views are built
		/// without it.
		/// </summary>
		private readonly unsafe TORRIZA_TRIGGER_V2* trigger_;
		private CoreParameter core_;
		private ReadOnlyCollection<SFPC4RxModuleStatus> rx_;
		private ReadOnlyCollection<SFPC4TxModuleStatus> tx_;

		internal unsafe SFPC4Status(CoreParameter core, FA96SFPC4_STAT* status, TORRIZA_TRIGGER_V2* trigger) {
			status_ = status;
			trigger_ = trigger;
			core_ = core;
		}

		/// <summary>
		/// 光→電気変換モジュール A受動光信号状態
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<SFPC4RxModuleStatus> Rxs
		{
			get {
				// Builds exactly two receive views with indexes 0 and 1, and each gets the same
				// core, status and trigger; only the index tells them apart.
				if (rx_ == null) {
					var list = new List<SFPC4RxModuleStatus>();
					for (var i = 0; i < 2; i++)
						list.Add(new SFPC4RxModuleStatus(core_, status_, trigger_, i));
					rx_ = new ReadOnlyCollection<SFPC4RxModuleStatus>(list);
				}
				return rx_;
			}
		}

		/// <summary>
		/// 電気→光変換モジュール A受動光信号状態
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<SFPC4TxModuleStatus> Txs
		{
			get {
				// Builds two transmit views with indexes 0 and 1 from the status pointer alone.
				if (tx_ == null) {
					var list = new List<SFPC4TxModuleStatus>();
					for (var i = 0; i < 2; i++)
						list.Add(new SFPC4TxModuleStatus(status_, i));
					tx_ = new ReadOnlyCollection<SFPC4TxModuleStatus>(list);
				}
				return tx_;
			}
		}

	}

	/// <summary>
	/// 電気→光変換モジュール A動作状態監視
	/// </summary>
	public class SFPC4TxModuleStatus {
		/// <summary>
		/// Holds the start of the whole SFP-C4 block, not this module's slice, so every location
		/// below is computed from index_.
		/// </summary>
		private readonly unsafe FA96SFPC4_STAT* status_;
		/// <summary>
		/// Set to 0 or 1 by SFPC4Status.Txs; it selects both the output-format slots and the module
		/// block.
		/// </summary>
		private Int32 index_;
		private ReadOnlyCollection<SFPC4OutputFormatStatus> outputs_;
		/// <summary>
		/// Module wraps the block at byte offset index_ * 192 + 568, so index 0 maps to byte 568
		/// and index 1 to byte 760, one 192-byte stride apart.
		/// </summary>
		private SFPModuleStatus module_;

		internal unsafe SFPC4TxModuleStatus(FA96SFPC4_STAT* status, Int32 index) {
			status_ = status;
			index_ = index;
		}

		/// <summary>
		/// 出力フォーマット状態
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<SFPC4OutputFormatStatus> Output
		{
			get {
				if (outputs_ == null) {
					var list = new List<SFPC4OutputFormatStatus>();
					for (var i = 0; i < 2;i++)
						list.Add(new SFPC4OutputFormatStatus(status_, index_ * 2 + i));
					outputs_ = new ReadOnlyCollection<SFPC4OutputFormatStatus>(list);
				}
				return outputs_;
			}
		}

		/// <summary>
		/// SFPモジュールステータス
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPModuleStatus Module => module_ ??
				(module_ = new SFPModuleStatus((FA96SFPC4_MODULE_STAT*)((Byte*)status_ + index_ * 192 + 568)));
	}

	/// <summary>
	/// SFPモジュール監視値
	/// </summary>
	public class SFPModuleADValueStatus {
		/// <summary>
		/// The getters read UInt16 words 0 to 4 as temperature, supply voltage, bias current,
		/// output power and optical power, and word 11 (byte offset 22) as the loss state; words 5
		/// to 10 are not read. Each word is widened to Int32 without scaling, so values lie in 0 to
		/// 65535 and the caller applies the unit: a temperature word of 2534 means 25.34 ℃ in the
		/// documented 1/100 unit.
		/// </summary>
		private readonly unsafe FA96SFPC4_MODULE_AD_VALUE_AND_STATUS* status_;

		internal unsafe SFPModuleADValueStatus(FA96SFPC4_MODULE_AD_VALUE_AND_STATUS* status) { status_ = status; }

		/// <summary>
		/// モジュール内部の温度[1/100 ℃]
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe Int32 Temperature => *((UInt16*)status_);
		/// <summary>
		/// モジュール内部の電源電圧[1/100 V]
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe Int32 SupplyVoltage => *(((UInt16*)status_) + 1);
		/// <summary>
		/// モジュール内部のレーザダイオードバイアス電流量（TX）[2 μA/unit]
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe Int32 TxBiasCurrent => *(((UInt16*)status_) + 2);
		/// <summary>
		/// モジュール入力のRF信号値（パワー）（TX）[1 μW/unit]
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe Int32 TxOutputPower => *(((UInt16*)status_) + 3);
		/// <summary>
		/// モジュール入力の光信号値（パワー）（RX）[1 μW/unit]
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe Int32 RxOpticalPower => *(((UInt16*)status_) + 4);
		/// <summary>
		/// 光信号入力状態（RX）
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPRxLoss RxLoss => Helper.Int32ToEnum<SFPRxLoss>(*(((UInt16*)status_) + 11));
	}

	/// <summary>
	/// SFPモジュールのアラームおよびワーニング閾値
	/// </summary>
	public class SFPModuleAlarmWarnThresholds {
		/// <summary>
		/// The block is read as 20 consecutive UInt16 words in five groups of four, in the order
		/// temperature, supply voltage, bias current, output power, optical power. Group k starts
		/// at word 4k, so RxOpticalPower uses words 16 to 19 (bytes 32 to 39).
		/// </summary>
		private readonly unsafe FA96SFPC4_MODULE_ALARM_AND_WARNING_THRESHOLDS* status_;

		/// <summary>
		/// Each group's four words go to the item as upper alarm, lower alarm, upper warning, lower
		/// warning; for example, SupplyVoltage receives words 4, 5, 6 and 7 in that order.
		/// </summary>
		private SFPModuleThresholdsItem temperature_;
		private SFPModuleThresholdsItem supply_voltage_;
		private SFPModuleThresholdsItem tx_bias_current_;
		private SFPModuleThresholdsItem tx_output_power_;
		private SFPModuleThresholdsItem rx_optical_power_;

		internal unsafe SFPModuleAlarmWarnThresholds(FA96SFPC4_MODULE_ALARM_AND_WARNING_THRESHOLDS* status) {
			status_ = status;
		}

		/// <summary>
		/// SFPモジュール内部の温度
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPModuleThresholdsItem Temperature => temperature_ ?? (temperature_ =
				new SFPModuleThresholdsItem(((UInt16*)status_) + 0, ((UInt16*)status_) + 1, ((UInt16*)status_) + 2, ((UInt16*)status_) + 3));

		/// <summary>
		/// SFPモジュール内部の供給電源の電圧
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPModuleThresholdsItem SupplyVoltage => supply_voltage_ ?? (supply_voltage_ =
				new SFPModuleThresholdsItem(((UInt16*)status_) + 4, ((UInt16*)status_) + 5, ((UInt16*)status_) + 6, ((UInt16*)status_) + 7));

		/// <summary>
		/// SFPモジュール内部のバイアス電流値[2 μA/unit]（TX のみ）
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPModuleThresholdsItem TxBiasCurrent => tx_bias_current_ ?? (tx_bias_current_ =
				new SFPModuleThresholdsItem(((UInt16*)status_) + 8, ((UInt16*)status_) + 9, ((UInt16*)status_) + 10, ((UInt16*)status_) + 11));

		/// <summary>
		/// 入力された電気信号値[1 μW/unit]（TX のみ）
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPModuleThresholdsItem TxOutputPower => tx_output_power_ ?? (tx_output_power_ =
				new SFPModuleThresholdsItem(((UInt16*)status_) + 12, ((UInt16*)status_) + 13, ((UInt16*)status_) + 14, ((UInt16*)status_) + 15));

		/// <summary>
		/// SFPモジュール入力の受信した光信号値[1 μW/unit]（RX のみ）
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPModuleThresholdsItem RxOpticalPower => rx_optical_power_ ?? (rx_optical_power_ =
				new SFPModuleThresholdsItem(((UInt16*)status_) + 16, ((UInt16*)status_) + 17, ((UInt16*)status_) + 18, ((UInt16*)status_) + 19));

	}

	/// <summary>
	/// SFPモジュールのアラームおよびワーニング閾値の特定の項目
	/// </summary>
	public sealed class SFPModuleThresholdsItem {

		/// <summary>
		/// The item holds four separate word pointers rather than one base pointer, so the meaning
		/// of each word comes only from the order of the caller's arguments.
		/// </summary>
		unsafe UInt16* upper_alarm_;
		unsafe UInt16* lower_alarm_;
		unsafe UInt16* upper_warning_;
		unsafe UInt16* lower_warning_;

		/// <summary>
		/// Stores pointers only. Each getter dereferences its word on every call and widens the
		/// unsigned value to Int32, which gives 0 to 65535.
		/// </summary>
		internal unsafe SFPModuleThresholdsItem(UInt16* upper_alarm, UInt16* lower_alarm, UInt16* upper_warning, UInt16* lower_warning) {
			upper_alarm_ = upper_alarm;
			lower_alarm_ = lower_alarm;
			upper_warning_ = upper_warning;
			lower_warning_ = lower_warning;
		}

		/// <summary>
		/// アラーム上限
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe Int32 UpperAlarm => *upper_alarm_;

		/// <summary>
		/// アラーム下限
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe Int32 LowerAlarm => *lower_alarm_;

		/// <summary>
		/// ワーニング上限
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe Int32 UpperWarning => *upper_warning_;

		/// <summary>
		/// ワーニング下限
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe Int32 LowerWarning => *lower_warning_;
	}

	/// <summary>
	/// SFPモジュールのID情報
	/// </summary>
	public class SFPModuleIdInfo {
		/// <summary>
		/// ProductNumber converts the 16 bytes starting at byte offset 28 of the ID block.
		/// InternallyCalibrated reads the UInt16 at byte offset 50, and Convert.ToBoolean maps any
		/// nonzero word to true and zero to false.
		/// </summary>
		private readonly unsafe FA96SFPC4_MODULE_ID_INFO* status_;

		internal unsafe SFPModuleIdInfo(FA96SFPC4_MODULE_ID_INFO* status) {
			status_ = status;
		}

		/// <summary>
		/// 品番 "SFPC4-31PRM" etc...
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe String ProductNumber => Helper.NativeToClrString((SByte*)status_ + 28, 16);

		/// <summary>
		/// 温度値、電源電圧値、レーザダイオードバイアス電流量、入力RF信号値の内部キャリブレーション
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe bool InternallyCalibrated => Convert.ToBoolean(*(UInt16*)((Byte*)status_ + 50));
	}

	/// <summary>
	/// モジュール A－SFP－C4 の状態監視情報
	/// </summary>
	public class SlotAStatus {

		/// <summary>
		/// This pointer is handed on unchanged to SFPC4Status; no offset is applied at this level.
		/// </summary>
		private readonly unsafe FA96SFPC4_STAT* status_;
		private readonly unsafe TORRIZA_TRIGGER_V2* trigger_;
		private CoreParameter core_;
		/// <summary>
		/// Built on the first read of SFPC4 and reused afterwards.
		/// </summary>
		private SFPC4Status sfpc4_;

		internal unsafe SlotAStatus(CoreParameter core, FA96SFPC4_STAT* status, TORRIZA_TRIGGER_V2* trigger) {
			status_ = status;
			trigger_ = trigger;
			core_ = core;
		}

		/// <summary>
		/// モジュール A－SFP－C4 制御監視パラメータ
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SFPC4Status SFPC4 => sfpc4_ ?? (sfpc4_ = new SFPC4Status(core_, status_, trigger_));
	}

	/// <summary>
	/// モジュールスロットBの状態監視情報
	/// </summary>
	public class SlotBStatus {

		/// <summary>
		/// Slot B's block is forwarded unchanged to DanteStatus, together with the trigger and
		/// core.
		/// </summary>
		private readonly unsafe TORRIZA_96DNT_STAT_V2* status_;
		private unsafe TORRIZA_TRIGGER_V2* trigger_;
		private CoreParameter core_;
		private DanteStatus dante_;

		internal unsafe SlotBStatus(CoreParameter core, TORRIZA_96DNT_STAT_V2* status, TORRIZA_TRIGGER_V2* trigger) {
			status_ = status;
			trigger_ = trigger;
			core_ = core;
		}

		/// <summary>
		/// Dante I/F モジュールの制御監視パラメータ
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe DanteStatus Dante => dante_ ?? (dante_ =
				new DanteStatus(core_, status_, trigger_));

	}

	/// <summary>
	/// スロットにカードを実装したモジュールの情報
	/// </summary>
	public class SlotInfo {

		CoreParameter core;
		/// <summary>
		/// The three version strings are 32-byte fields laid end to end from byte offset 2: FPGA1
		/// at 2, FPGA2 at 2 + 32 = 34 and SoftVersion at 34 + 32 = 66, so the last one ends at byte
		/// 98; bytes 0 and 1 are not read here.
		/// </summary>
		readonly unsafe TORRIZA_SLOT_INFO_V2* param;

		internal unsafe SlotInfo(CoreParameter core, TORRIZA_SLOT_INFO_V2* param) {
			this.core = core;
			this.param = param;
		}

		/// <summary>
		/// モジュール FPGA1 Version（半角英数字31字＋NULL 文字）
		/// 現バージョン情報がない場合はヌル文字列（""）
		///			[値] 例）"91.00.18" : v91.00.18
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe string FPGA1Version => Helper.NativeToClrString((SByte*)param + 2, 32);

		/// <summary>
		/// モジュール FPGA2 Version（半角英数字31字＋NULL 文字）
		/// 現バージョン情報がない場合はヌル文字列（""）
		///			[値] 例）"91.00.18" : v91.00.18
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe string FPGA2Version => Helper.NativeToClrString((SByte*)param + 34, 32);

		/// <summary>
		/// モジュール SoftVersion（半角英数字31字＋NULL 文字）
		/// 現バージョン情報がない場合はヌル文字列（""）
		///			[値] 例） "92.01.03a27.41b29"
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe string SoftVersion => Helper.NativeToClrString((SByte*)param + 66, 32);

	}

	/// <summary>
	/// スロットのモジュール状態監視
	/// </summary>
	public class SlotStatus {

		/// <summary>
		/// SlotA and SlotB take the addresses of this block's M01 and M02 fields, so both slot
		/// views point inside this one root block.
		/// </summary>
		private readonly unsafe TORRIZA_STATUS_V2* status_;
		private unsafe TORRIZA_TRIGGER_V2* trigger_;
		private CoreParameter core_;
		private SlotAStatus slot_a_;
		private SlotBStatus slot_b_;

		internal unsafe SlotStatus(CoreParameter core, TORRIZA_STATUS_V2* status, TORRIZA_TRIGGER_V2* trigger) {
			status_ = status;
			trigger_ = trigger;
			core_ = core;
		}

		/// <summary>
		/// モジュールA に実装された SFP-C4 の状態モニタ
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SlotAStatus SlotA => slot_a_ ?? (slot_a_ = new SlotAStatus(core_, &status_->M01, trigger_));

		/// <summary>
		/// モジュールB の状態モニタ
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SlotBStatus SlotB => slot_b_ ?? (slot_b_ = new SlotBStatus(core_, &status_->M02, trigger_));
	}

	/// <summary>
	/// UHD メタデータモニタパラメータ
	/// </summary>
	public sealed class HdmiMetadataInputStatus {

		/// <summary>
		/// The block is read as 16-bit words. Words 0 and 1 are read as signed Int16 for the
		/// detection state and EOTF. Words 2, 4, 6 and 8 start the red, green, blue and white-point
		/// items, two words apart. Words 10 to 13 are read as unsigned luminance and light-level
		/// values.
		/// </summary>
		unsafe TORRIZA_STATUS_HDMI_METADATA_INPUT* status;

		internal unsafe HdmiMetadataInputStatus(TORRIZA_STATUS_HDMI_METADATA_INPUT* status) { this.status = status; }

		/// <summary>
		/// HDR メタデータの検出状態
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiMetadataDetection Status => Helper.Int32ToEnum<HdmiMetadataDetection>(*((Int16*)status));

		/// <summary>
		/// HDR メタデータ EOTF 値
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiMetadataEotf Eotf => Helper.Int32ToEnum<HdmiMetadataEotf>(*(((Int16*)status) + 1));

		/// <summary>
		/// The cache is internal, so other code in this assembly can read or replace it; the Red
		/// getter builds a new item only while it is null.
		/// </summary>
		internal HdmiMetadataGamutStatusItem red_;
		/// <summary>
		/// Red の色度座標
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiMetadataGamutStatusItem Red => red_ ?? (red_ = new HdmiMetadataGamutStatusItem(((UInt16*)status) + 2));

		internal HdmiMetadataGamutStatusItem green_;
		/// <summary>
		/// Green の色度座標
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiMetadataGamutStatusItem Green => green_ ?? (green_ = new HdmiMetadataGamutStatusItem(((UInt16*)status) + 4));

		internal HdmiMetadataGamutStatusItem blue_;
		/// <summary>
		/// Blue の色度座標
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiMetadataGamutStatusItem Blue => blue_ ?? (blue_ = new HdmiMetadataGamutStatusItem(((UInt16*)status) + 6));

		/// <summary>
		/// The luminance and light-level getters pass the raw UInt16 to Helper.Clip with bounds 0
		/// and 0xFFFF, and an unsigned 16-bit word already lies inside those bounds.
		/// </summary>
		internal HdmiMetadataGamutStatusItem whitePoint_;
		/// <summary>
		/// ホワイトポイントの色度座標
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiMetadataGamutStatusItem WhitePoint => whitePoint_ ?? (whitePoint_ = new HdmiMetadataGamutStatusItem(((UInt16*)status) + 8));

		/// <summary>
		/// ディスプレイで再現されるホワイトポイントのルミナンスの最大値
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe int DisplayLumiMax => Helper.Clip(*(((UInt16*)status) + 10), 0, 0xFFFF, 1);

		/// <summary>
		/// ディスプレイで再現されるホワイトポイントのルミナンスの最小値
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe int DisplayLumiMin => Helper.Clip(*(((UInt16*)status) + 11), 0, 0xFFFF, 1);

		/// <summary>
		/// コンテンツ・ライト・レベルの最大値
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe int MaxCll => Helper.Clip(*(((UInt16*)status) + 12), 0, 0xFFFF, 1);

		/// <summary>
		/// コンテンツ・ライト・フレーム・アベレージ・ライベルの最大値
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe int MaxFall => Helper.Clip(*(((UInt16*)status) + 13), 0, 0xFFFF, 1);
	}

	/// <summary>
	/// クライアントへ送信する状態監視情報
	/// </summary>
	public sealed class Status
	{
		/// <summary>
		/// Video, Audio and Slots each receive the same stat and trig pointers and core, so all
		/// three views point into the same native blocks.
		/// </summary>
		private readonly unsafe TORRIZA_STATUS_V2* stat;
		private unsafe TORRIZA_TRIGGER_V2* trig;
		private CoreParameter core;
		private VideoStatus video;
		private AudioStatus audio;
		private SlotStatus slots_;

		/// <summary>
		/// Nothing is validated or dereferenced here; native memory is first touched when a child
		/// view's getter reads it.
		/// </summary>
		internal unsafe Status(CoreParameter core, TORRIZA_STATUS_V2* stat, TORRIZA_TRIGGER_V2 *trig)
		{
			this.stat = stat;
			this.trig = trig;
			this.core = core;
		}

		/// <summary>
		/// 動画関連の状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe VideoStatus Video => video ?? (video = new VideoStatus(core, stat, trig));

		/// <summary>
		/// 音声関連の状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe AudioStatus Audio => audio ?? (audio = new AudioStatus(core, stat, trig));

		/// <summary>
		/// 以下、スロットに取り付けられたモジュールの状態モニタ
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe SlotStatus Slots => slots_ ?? (slots_ = new SlotStatus(core, stat, trig));
    }

	/// <summary>
	/// 動画関連の状態監視
	/// </summary>
	public sealed class VideoStatus
	{
		private readonly unsafe TORRIZA_STATUS_V2* stat;
		private unsafe TORRIZA_TRIGGER_V2* trig;
		private CoreParameter core;
		private ReadOnlyCollection<FormatStatus> inFmt;
		private ReadOnlyCollection<FormatStatus> outFmt;
		/// <summary>
		/// The HDMI, metadata and LTC views use named fields of the status struct, so their
		/// locations follow the struct definition. The offset-based format lists do not: their byte
		/// offsets stay fixed if that definition changes.
		/// </summary>
		private HdmiStatus inHdmi;
		private HdmiStatus outHdmi;
		private HdmiMetadataInputStatus inHdmiMeta;
		private HdmiMetadataOutputStatus outHdmiMeta;
		private ReadOnlyCollection<VideoStatusSynchronizer> syncFmt;
		private ReadOnlyCollection<VideoStatusConverter> convFmt;
		private ReadOnlyCollection<VideoStatusColorProcessor> cp;
		private ReadOnlyCollection<VideoStatusProcessor> processor;
		private ReadOnlyCollection<VideoStatusAncillary> anc;

		private TimeCodeStatus ltc;
		private VideoStatusGenlock genlockFmt;
		private ReadOnlyCollection<VideoStatusPhase> phase;
		private ReadOnlyCollection<VideoStatusDelay> delay;

		/// <summary>
		/// Like Status, this constructor only stores its arguments; each list and view below is
		/// created on first access.
		/// </summary>
		internal unsafe VideoStatus(CoreParameter core, TORRIZA_STATUS_V2* stat, TORRIZA_TRIGGER_V2* trig)
		{
			this.stat = stat;
			this.trig = trig;
			this.core = core;
		}

		/// <summary>
		/// 入力のビデオフォーマット状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<FormatStatus> InputFormat
		{
			get {
				if (inFmt == null) {
					// Eleven entries in a fixed order. The four-argument entries pair a 20-byte
					// format block with a UInt16 word elsewhere in the status block and a UInt16
					// word in the trigger block. Entry 2 (offset 738) uses the one-argument
					// constructor, so it gets no core, no extra word and no trigger.
					List<FormatStatus> list = new List<FormatStatus>();
					// Entries 0 and 1 use format blocks at 690 and 710, 20 bytes apart, with
					// status words at 730 and 732 and trigger words at byte offsets 0 and 2.
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 690),
					                          (UInt16*)((Byte*)stat + 730),
					                          (UInt16*)trig));
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 710),
					                          (UInt16*)((Byte*)stat + 732),
					                          (UInt16*)((Byte*)trig + 2)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 738)));
					// For entries 3 to 6, each entry sits 20, 2 and 2 bytes past the previous one:
					// format blocks run from 1808 to 1868, status words from 1968 to 1974, and
					// trigger words from 4 to 10.
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 1808),
					                          (UInt16*)((Byte*)stat + 1968),
					                          (UInt16*)((Byte*)trig + 4)));
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 1828),
					                          (UInt16*)((Byte*)stat + 1970),
					                          (UInt16*)((Byte*)trig + 6)));
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 1848),
					                          (UInt16*)((Byte*)stat + 1972),
					                          (UInt16*)((Byte*)trig + 8)));
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 1868),
					                          (UInt16*)((Byte*)stat + 1974),
					                          (UInt16*)((Byte*)trig + 10)));
					// Entries 7 to 10 follow the same strides from format block 3576 and status
					// word 3656, with trigger offsets 4 to 10.
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 3576),
					                          (UInt16*)((Byte*)stat + 3656),
					                          (UInt16*)((Byte*)trig + 4)));
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 3596),
					                          (UInt16*)((Byte*)stat + 3658),
					                          (UInt16*)((Byte*)trig + 6)));
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 3616),
					                          (UInt16*)((Byte*)stat + 3660),
					                          (UInt16*)((Byte*)trig + 8)));
					list.Add(new FormatStatus(core,
					                          (TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 3636),
					                          (UInt16*)((Byte*)stat + 3662),
					                          (UInt16*)((Byte*)trig + 10)));
					// The list position is the index callers use, so inserting an entry shifts
					// every later index.
					inFmt = new ReadOnlyCollection<FormatStatus>(list);
				}
				return inFmt;
			}
		}

		/// <summary>
		/// 出力のビデオフォーマット状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<FormatStatus> OutputFormat
		{
			get {
				if (outFmt == null) {
					// Seventeen entries, all built with the one-argument constructor, so none has
					// a trigger or an extra status word. The format blocks come in four runs with
					// a 20-byte stride: 878 to 958 (five), 1888 to 1948 (four), 2068 to 2128
					// (four) and 3664 to 3724 (four).
					List<FormatStatus> list = new List<FormatStatus>();
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 878)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 898)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 918)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 938)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 958)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 1888)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 1908)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 1928)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 1948)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 2068)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 2088)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 2108)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 2128)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 3664)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 3684)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 3704)));
					list.Add(new FormatStatus((TORRIZA_STATUS_FORMAT_V2*)((Byte*)stat + 3724)));
					outFmt = new ReadOnlyCollection<FormatStatus>(list);
				}
				return outFmt;
			}
		}

		/// <summary>
		/// HDMI入力の状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiStatus InputHdmi => inHdmi ?? (inHdmi = new HdmiStatus(&(stat->in_hdmi)));

		/// <summary>
		/// HDMI出力の状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiStatus OutputHdmi => outHdmi ?? (outHdmi = new HdmiStatus(&(stat->out_hdmi)));

		/// <summary>
		/// HDMI入力のメタデータの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiMetadataInputStatus InputHdmiMeta => inHdmiMeta ?? (inHdmiMeta = new HdmiMetadataInputStatus(&(stat->hdr_meta_in)));

		/// <summary>
		/// HDMI出力のメタデータの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe HdmiMetadataOutputStatus OutputHdmiMeta => outHdmiMeta ?? (outHdmiMeta = new HdmiMetadataOutputStatus(&(stat->hdr_meta_out)));

		/// <summary>
		/// シンクロナイザの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<VideoStatusSynchronizer> SynchronizerFormat
        {
			get {
				if (syncFmt == null) {
					// CH1 is added before CH2, so list index 0 holds CH1. Each view gets the whole
					// stat pointer and only the channel value, cast to int, to say which channel
					// it reads.
					List<VideoStatusSynchronizer> list = new List<VideoStatusSynchronizer>();
					list.Add(new VideoStatusSynchronizer(stat, (int)CHANNEL.CH1));
					list.Add(new VideoStatusSynchronizer(stat, (int)CHANNEL.CH2));
					syncFmt = new ReadOnlyCollection<VideoStatusSynchronizer>(list);
				}
				return syncFmt;
			}
        }

		/// <summary>
		/// ダウンコンバータ/フォーマットコンバータの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<VideoStatusConverter> ConverterFormat
		{
			get {
				if (convFmt == null) {
					// Follows the same two-channel order; both converter views are created at most
					// once per VideoStatus instance.
					List<VideoStatusConverter> list = new List<VideoStatusConverter>();
					list.Add(new VideoStatusConverter(stat, (int)CHANNEL.CH1));
					list.Add(new VideoStatusConverter(stat, (int)CHANNEL.CH2));
					convFmt = new ReadOnlyCollection<VideoStatusConverter>(list);
				}
				return convFmt;
			}
		}

		/// <summary>
		/// アンシラリの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<VideoStatusAncillary> Ancillary
		{
			get {
				if (anc == null) {
					// Ancillary views share the stat pointer with the other channel lists; they
					// are told apart only by the channel value.
					var list = new List<VideoStatusAncillary>();
					list.Add(new VideoStatusAncillary(stat, (int)CHANNEL.CH1));
					list.Add(new VideoStatusAncillary(stat, (int)CHANNEL.CH2));
					anc = new ReadOnlyCollection<VideoStatusAncillary>(list);
				}
				return anc;
			}
		}

		/// <summary>
		/// カラープロセッサの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<VideoStatusColorProcessor> ColorProcessor
		{
			get {
				if (cp == null) {
					// Once built, the collection keeps its two color-processor views for the life
					// of this VideoStatus.
					List<VideoStatusColorProcessor> list = new List<VideoStatusColorProcessor>();
					list.Add(new VideoStatusColorProcessor(stat, (int)CHANNEL.CH1));
					list.Add(new VideoStatusColorProcessor(stat, (int)CHANNEL.CH2));
					cp = new ReadOnlyCollection<VideoStatusColorProcessor>(list);
				}
				return cp;
			}
		}

		/// <summary>
		/// 音声と同期タイムコードの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe TimeCodeStatus Ltc => ltc ?? (ltc = new TimeCodeStatus(&(stat->tc_stat)));

		/// <summary>
		/// ジェネロックリファレンスの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe VideoStatusGenlock GenlockFormat => genlockFmt ?? (genlockFmt = new VideoStatusGenlock(stat));

		/// <summary>
		/// ジェネロックに対するフェーズの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<VideoStatusPhase> Phase
		{
			get {
				if (phase == null) {
					// Phase views are built per channel in CH1, CH2 order, matching the other
					// channel lists, so the same index means the same channel across them.
					List<VideoStatusPhase> list = new List<VideoStatusPhase>();
					list.Add(new VideoStatusPhase(stat, (int)CHANNEL.CH1));
					list.Add(new VideoStatusPhase(stat, (int)CHANNEL.CH2));
					phase = new ReadOnlyCollection<VideoStatusPhase>(list);
				}
				return phase;
			}
		}

		/// <summary>
		/// 遅延の段数などの状態監視
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<VideoStatusDelay> Delay
		{
			get {
				if (delay == null) {
					// The delay views follow the same cached, two-entry pattern; a third channel
					// would need an explicit extra Add here.
					List<VideoStatusDelay> list = new List<VideoStatusDelay>();
					list.Add(new VideoStatusDelay(stat, (int)CHANNEL.CH1));
					list.Add(new VideoStatusDelay(stat, (int)CHANNEL.CH2));
					delay = new ReadOnlyCollection<VideoStatusDelay>(list);
				}
				return delay;
			}
		}

		/// <summary>
		/// プロセッサ状態
		/// </summary>
		/// <returns>実装済み</returns>
		public unsafe IReadOnlyList<VideoStatusProcessor> Processor
		{
			get {
				if (processor == null) {
					// Processor views complete the per-channel lists and are built the same way,
					// from stat and the channel value.
					List<VideoStatusProcessor> list = new List<VideoStatusProcessor>();
					list.Add(new VideoStatusProcessor(stat, (int)CHANNEL.CH1));
					list.Add(new VideoStatusProcessor(stat, (int)CHANNEL.CH2));
					processor = new ReadOnlyCollection<VideoStatusProcessor>(list);
				}
				return processor;
			}
		}

    }
}
