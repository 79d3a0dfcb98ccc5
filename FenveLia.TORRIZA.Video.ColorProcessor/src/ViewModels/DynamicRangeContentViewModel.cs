/*
 * Builds the dynamic range converter panel by tying combo boxes, stateful buttons and enable flags
 * to the converter settings in source.ColorProcessor and to the name lists in status.DynamicRange.
 * Each control reads its setting as an observable and writes the user's choice back to the same
 * setting object. Subscriptions to the status name collections rewrite the display text of the
 * matching list item, then hand the combo boxes a new item source. The HasAhdr2Option flag decides
 * how many gamma curves are offered and whether AHDR2-tagged 3D LUTs are shown. Enable flags come
 * from CombineLatest over the bypass state, the OOTF modes and the OOTF adjust and RGB settings.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Video.ColorProcessor.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels {
	/// <summary>
	/// ダイナミックレンジのViewModelクラスです。
	/// </summary>
	public class DynamicRangeContentViewModel : BindableAndDisposableBase {
		/// <summary>
		/// ガンマカーブ操作(開始/終了ボタン)
		/// </summary>
		public ReactiveCommand Apply3DLutCommand { get; }

		/// <summary>
		/// 現在適用中の3D LUT(ガンマカーブ)
		/// </summary>
		public IReadOnlyReactiveProperty<string> Lut3DCurrent { get; }

		/// <summary>
		/// 全3D LUT(ガンマカーブ)リスト
		/// </summary>
		public ManualSyncComboBoxViewModel<GammaCurve3D> Lut3D { get; }

		/// <summary>
		/// ガンマカーブレンジ(拡張/通常)
		/// </summary>
		public ComboBoxViewModel<GammaCurveRange> Range { get; }

		/// <summary>
		/// ガンマカーブ操作(開始/終了)
		/// </summary>
		public StatefulButtonViewModel<VideoOperateModes> GammaCurveOperate { get; }

		/// <summary>
		/// OOTF調整操作
		/// </summary>
		public StatefulButtonViewModel<OotfAdjustment> OotfAdjust { get; }

		/// <summary>
		/// ダイナミックレンジ変換(入出力設定)が有効(マスタ入側に投入)
		/// </summary>
		public IReadOnlyReactiveProperty<bool> IOSettingEnabled { get; }

		/// <summary>
		/// ダイナミックレンジ変換(変換モード)が有効(マスタ出側に投入)
		/// </summary>
		public IReadOnlyReactiveProperty<bool> ConversionModeEnabled { get; }

		/// <summary>
		/// 変換モード操作
		/// </summary>
		public StatefulButtonViewModel<DynamicRangeMode> DynamicRangeMode { get; }

		/// <summary>
		/// 入力ガンマカーブ設定(DR機能) ※すべての2Dガンマカーブ
		/// </summary>
		public ComboBoxViewModel<GammaCurveIO> InputGammaCurve { get; }

		/// <summary>
		/// 出力ガンマカーブ設定(DR機能) ※すべての2Dガンマカーブ
		/// </summary>
		public ComboBoxViewModel<GammaCurveIO> OutputGammaCurve { get; }

		/// <summary>
		/// 入力カラースペース設定
		/// </summary>
		public ComboBoxViewModel<ColorSpace> InputColorSpace { get; }

		/// <summary>
		/// 出力カラースペース設定
		/// </summary>
		public ComboBoxViewModel<ColorSpace> OutputColorSpace { get; }

		/// <summary>
		/// 調整詳細が有効か判定する
		/// </summary>
		public IReadOnlyReactiveProperty<bool> IsEnabledAdjustmentDetail { get; }

		/// <summary>
		/// SR-liveステータスが有効か判定する
		/// </summary>
		public IReadOnlyReactiveProperty<bool> EnabledSrLiveStatus { get; }

		/// <summary>
		/// SR-liveステータス操作
		/// </summary>
		public StatefulButtonViewModel<bool> SrLiveEnabled { get; }

		/// <summary>
		/// OOTF RGB演算操作
		/// </summary>
		public StatefulButtonViewModel<OotfRGB> OotfRGBMode { get; }

		/// <summary>
		/// HLG OOTF詳細が有効か判定する
		/// </summary>
		public IReadOnlyReactiveProperty<bool> IsEnabledOotfHlgDetail { get; }

		/// <summary>
		/// OOTFコンボボックスコントロールを取得する
		/// </summary>
		public IReadOnlyReactiveProperty<OotfControlId> OotfCtrId { get; }

		/// <summary>
		/// OOTF操作
		/// </summary>
		public StatefulButtonViewModel<OotfMode> OotfOperation { get; }

		/// <summary>
		/// inverse OOTF操作
		/// </summary>
		public StatefulButtonViewModel<OotfMode> InverseOotfOperation { get; }

		/// <summary>
		/// HDR-Looks操作
		/// </summary>
		public StatefulButtonViewModel<HdrLook> HdrLook { get; }

		/// <summary>
		/// HDR-Black Comp. MIN. IN 操作
		/// </summary>
		public StatefulButtonViewModel<HdrBlackCompression> HdrBlackComp { get; }

		/// <summary>
		/// SR-Live機能を有効にする
		/// </summary>
		public IReadOnlyReactiveProperty<bool> IsEnabledSrLive { get; }

		/// <summary>
		/// Counts passed to Take on gammaCurveCollection: 10 entries without the AHDR2 option, 12
		/// with it, counted in list order, so entries past that count are left out.
		/// </summary>
		private static readonly int _lutLengthNonAhdr2 = 10;
		private static readonly int _lutLengthAhdr2 = 12;
		/// <summary>
		/// Layout of lut3DItems that the offsets below depend on: user 3D LUT names first, then the
		/// 3 fixed LUTs, then the extended names, which are numbered from User 11; the offsets line
		/// up only when GammaCurveNames3D holds 10 names.
		/// </summary>
		private static readonly int _cubeLutLengthNonAhdr2 = 10;
		private static readonly int _cubeLutFixedLength = 3;

		/// <summary>
		/// Chooses the Take count used for both gamma curve combo boxes.
		/// </summary>
		private int GetLutLength(bool hasAhdr2) => hasAhdr2 ? _lutLengthAhdr2 : _lutLengthNonAhdr2;

		/// <summary>
		/// With the AHDR2 option the list is returned unchanged; otherwise items whose enum filters
		/// contain "AHDR2" are dropped, and the result is a deferred query over the list passed in.
		/// </summary>
		private IEnumerable<ComboBoxItemViewModel<GammaCurve3D>> GetCubeLutList(
			bool hasAhdr2, IEnumerable<ComboBoxItemViewModel<GammaCurve3D>> list) {
			return hasAhdr2 ? list : list.Where((item) => {
				var filters = EnumHelper.GetEnumFilters(item.Index);
				return !filters.Contains("AHDR2");
			});
		}

		///<summary>
		///コンストラクタ
		///</summary>
		///<param name="source">マスタ設定ID</param>
		public DynamicRangeContentViewModel(IndividualVideoSettingModel source, CommonStatusModel status) {
			// s and drc are the settings that every control below reads and writes.
			var s = source.ColorProcessor;
			var drc = s.DynamicRangeConverter;

			// Operate
			GammaCurveOperate = new StatefulButtonViewModel<VideoOperateModes>(
				drc.ObserveProperty(m => m.Bypass, isPushCurrentValueAtFirst: true),
				value => drc.Bypass = value
			);
			// Input and output settings can be edited only while the converter operates.
			// This also controls the conversion mode and the 3D LUT apply command.
			IOSettingEnabled = drc.ObserveProperty(m => m.Bypass)
				.Select(bypass => bypass == VideoOperateModes.Operate)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// ダイナミックレンジ・変換モードセクション
			ConversionModeEnabled = IOSettingEnabled.ToReadOnlyReactivePropertySlim().AddTo(Disposable);

			// Like the other StatefulButtonViewModel instances, this one gets the setting's
			// stream, current value first, and a setter that writes the choice back to drc.
			DynamicRangeMode = new StatefulButtonViewModel<DynamicRangeMode>(
				drc.ObserveProperty(m => m.Mode, isPushCurrentValueAtFirst: true),
				value => drc.Mode = value
			);

			// 入力ガンマカーブ
			var gammaCurveCollection = status.DynamicRange.GammaCurveNames
				.Select((val, i) => new ComboBoxItemViewModel<GammaCurveIO> {
					Index = (GammaCurveIO)(i + 1),
					Display = string.Format("User {0:D2}:{1}", (i + 1), val)
				})
				.ToList();

			// SLog3-SDR(Live) 追加
			gammaCurveCollection.Add(new ComboBoxItemViewModel<GammaCurveIO> {
				Index = GammaCurveIO.SDI_SLOG3_SDR_LIVE, Display = "S-Log3 Live HDR"
			});
			// HLG-SDR Sony 追加
			gammaCurveCollection.Add(new ComboBoxItemViewModel<GammaCurveIO> {
				Index = GammaCurveIO.SDI_HLG_SDR_SONY, Display = "SDR (SONY)"
			});

			// Both gamma curve combo boxes start from the full list and share the same item
			// objects; the HasAhdr2Option subscription further down pushes its current value at
			// once and trims them to 10 or 12 entries.
			InputGammaCurve = new ComboBoxViewModel<GammaCurveIO>(
				gammaCurveCollection,
				drc.ToReactivePropertyAsSynchronized(m => m.InputGammaCurve).AddTo(Disposable)
			);

			// 出力ガンマカーブ
			OutputGammaCurve = new ComboBoxViewModel<GammaCurveIO>(
				gammaCurveCollection,
				drc.ToReactivePropertyAsSynchronized(m => m.OutputGammaCurve).AddTo(Disposable)
			);

			// 3D LUTユーザＩＤ変更
			status.DynamicRange.GammaCurveNames.CollectionChangedAsObservable().Subscribe(arg => {
				// ガンマカーブ長さが変更されるのでValueChangedが発生する前にInputGammaCurveComboBox.itemSourceを変更する必要がある
				var hasAhdr2 = status.UnitStatus.HasAhdr2Option;
				// The option flag is read at the moment of the change, so the trimmed length
				// matches the unit's current state.
				var lutLength = GetLutLength(hasAhdr2);
				// A user name's position in GammaCurveNames is also its position in
				// gammaCurveCollection, because the user items were built in that order; e.g. a
				// new name at index 2 becomes "User 03:name".
				gammaCurveCollection[arg.NewStartingIndex].Display = String.Format(
					"User {0:D2}:{1}", (arg.NewStartingIndex + 1), arg.NewItems[0].ToString());

				// 入力ガンマカーブ
				InputGammaCurve.ChangeCollection(gammaCurveCollection.Take(lutLength));
				// 出力ガンマカーブ
				OutputGammaCurve.ChangeCollection(gammaCurveCollection.Take(lutLength));
			});

			// 入力カラースペース
			var v = s.ColorSpaceConverter;
			// After the two inserts the order is ARIB_BT2020, BT709, then "User 01:…" onward, so
			// the user name at index n sits at list position n + 2.
			var csNames = status.DynamicRange.ColorSpaceNames.Select((val, index) => {
				return String.Format("User {0:D2}:{1}", (index + 1), val);
			}).ToList();
			csNames.Insert(0, EnumHelper.GetEnumAlias(ColorSpace.BT709, 0));
			csNames.Insert(0, EnumHelper.GetEnumAlias(ColorSpace.ARIB_BT2020, 0));
			// Index is the list position cast to ColorSpace, so position 0 maps to enum value 0
			// and the first user space maps to value 2.
			var colorspaceCollection = csNames.Select((val, i) =>
				new ComboBoxItemViewModel<ColorSpace> { Index = (ColorSpace)i, Display = val });
			// Select yields no IList, so ToList runs here and both combo boxes get one
			// materialized list instead of re-running the Select, which would create new items on
			// each enumeration.
			var colorspaceCollectionList = colorspaceCollection as IList<ComboBoxItemViewModel<ColorSpace>> ??
				colorspaceCollection.ToList();
			InputColorSpace = new ComboBoxViewModel<ColorSpace>(
				colorspaceCollectionList,
				v.ToReactivePropertyAsSynchronized(m => m.Input).AddTo(Disposable)
			);

			// 出力カラースペース
			OutputColorSpace = new ComboBoxViewModel<ColorSpace>(
				colorspaceCollectionList,
				v.ToReactivePropertyAsSynchronized(m => m.Output).AddTo(Disposable)
			);

			// 3D LUTユーザＩＤ変更
			status.DynamicRange.ColorSpaceNames.CollectionChangedAsObservable().Subscribe(
				arg => {
					// カラースペース
					InputColorSpace.ItemSource[arg.NewStartingIndex + 2].Display = String.Format(
						"User {0:D2}:{1}", (arg.NewStartingIndex + 1), arg.NewItems[0].ToString());
					// The + 2 skips the two built-in spaces; e.g. a change at index 0 rewrites
					// position 2 as "User 01:name" in both combo boxes.
					OutputColorSpace.ItemSource[arg.NewStartingIndex + 2].Display = String.Format(
						"User {0:D2}:{1}", (arg.NewStartingIndex + 1), arg.NewItems[0].ToString());
				}
			);

			// 3D LUT
			var lut3DItems = status.DynamicRange.GammaCurveNames3D.Select((val, index) => new ComboBoxItemViewModel<GammaCurve3D> {
				Display = string.Format("User {0:D2}:{1}", (index + 1), val), Index = (GammaCurve3D)(index + 1)
			}).ToList();
			// The three fixed conversion LUTs come directly after the user 3D LUT names.
			lut3DItems.Add(new ComboBoxItemViewModel<GammaCurve3D> {
				Index = GammaCurve3D.HLG_SDR22BT709, Display = "HLG-Live >> SDR_2.2 BT.709"
			});
			lut3DItems.Add(new ComboBoxItemViewModel<GammaCurve3D> {
				Index = GammaCurve3D.SDR22BT709_HLG, Display = "SDR 2.2 BT.709 >> HLG-Live"
			});
			lut3DItems.Add(new ComboBoxItemViewModel<GammaCurve3D> {
				Index = GammaCurve3D.SLOG3HDR_HLG2020, Display = "S-LOG 3 (Live HDR) >> HLG BT.2100"
			});
			// Extended names get IDs from 21 and user numbers from 11; e.g. the first extended
			// name becomes ID 21, "User 11:name".
			foreach (var mv in status.DynamicRange.GammaCurveNames3DExp.Select((val, index) =>
				new ComboBoxItemViewModel<GammaCurve3D> {
					Display = string.Format("User {0:D2}:{1}", (index + _cubeLutLengthNonAhdr2 + 1), val),
					Index = (GammaCurve3D)(index + 21)
				}).ToList()) {
				lut3DItems.Add(mv);
			}

			// drc.Lut3DGammaCurve is also written by Apply3DLutCommand from Lut3D.CurrentItem.
			Lut3D = new ManualSyncComboBoxViewModel<GammaCurve3D>(
				lut3DItems,
				drc.ToReactivePropertyAsSynchronized(m => m.Lut3DGammaCurve).AddTo(Disposable)
			);

			// 3D LUTユーザＩＤ変更
			status.DynamicRange.GammaCurveNames3D.CollectionChangedAsObservable().Subscribe(arg => {
				// A user 3D LUT name's position in GammaCurveNames3D equals its position in
				// lut3DItems; the filtered list is then rebuilt so the combo box shows the new
				// text.
				lut3DItems[(arg.NewStartingIndex)].Display = string.Format("User {0:D2}:{1}", (arg.NewStartingIndex + 1), arg.NewItems[0]);
				var hasAhdr2 = status.UnitStatus.HasAhdr2Option;
				var newCollection = GetCubeLutList(hasAhdr2, lut3DItems);
				Lut3D.ChangeCollection(newCollection);
			});

			// 3D LUTユーザＩＤ変更
			status.DynamicRange.GammaCurveNames3DExp.CollectionChangedAsObservable().Subscribe(arg => {
				// An extended name at index k sits after the 10 user and 3 fixed items; e.g. k = 0
				// gives list position 13 and user number 11.
				var index = arg.NewStartingIndex + _cubeLutLengthNonAhdr2 + _cubeLutFixedLength;
				var userID = arg.NewStartingIndex + _cubeLutLengthNonAhdr2 + 1;
				lut3DItems[index].Display = string.Format("User {0:D2}:{1}", userID, arg.NewItems[0]);
				var hasAhdr2 = status.UnitStatus.HasAhdr2Option;
				var newCollection = GetCubeLutList(hasAhdr2, lut3DItems);
				Lut3D.ChangeCollection(newCollection);
			});

			// With true, the current flag is pushed on subscribe, so the gamma curve lists are
			// trimmed and the 3D LUT list is filtered during construction, and again whenever the
			// option changes.
			status.UnitStatus.ObserveProperty(m => m.HasAhdr2Option, true).Subscribe(val => {
				var lutLength = GetLutLength(val);
				InputGammaCurve.ChangeCollection(gammaCurveCollection.Take(lutLength));
				OutputGammaCurve.ChangeCollection(gammaCurveCollection.Take(lutLength));
				var newCollection = GetCubeLutList(val, lut3DItems);
				Lut3D.ChangeCollection(newCollection);
			});

			// 3D LUT レンジ
			Range = new ComboBoxViewModel<GammaCurveRange>(
				from element in EnumHelper.GetCollection<GammaCurveRange>()
				select new ComboBoxItemViewModel<GammaCurveRange> { Index = element, Display = EnumHelper.GetEnumAlias(element, 0) },
				drc.ToReactivePropertyAsSynchronized(m => m.Lut3DRange).AddTo(Disposable)
			);

			// OOTF調整操作
			OotfAdjust = new StatefulButtonViewModel<OotfAdjustment>(
				drc.ObserveProperty(m => m.OotfAdjust, isPushCurrentValueAtFirst: true),
				val => drc.OotfAdjust = val
			);
			// OOTF / inverseOOTF 操作
			var inputOotfMode = drc.Ootf[HdrGammaFunction.Eotf]
				.ObserveProperty(m => m.Mode, isPushCurrentValueAtFirst: true)
				.ToReadOnlyReactivePropertySlim(OotfMode.Disable)
				.AddTo(Disposable);
			// Both OOTF mode streams start as Disable and feed EnabledSrLiveStatus and OotfCtrId;
			// OotfCtrId yields DisabledOotfRGB when input is Ootf and output is InverseOotf, else
			// DisabledInverseOotf when input is Ootf with a non-default OotfAdjust, else
			// DisabledOotf when output is InverseOotf with a non-default OotfAdjust, else
			// EnbaledAll.
			var outputOotfMode = drc.Ootf[HdrGammaFunction.Oetf]
				.ObserveProperty(m => m.Mode, isPushCurrentValueAtFirst: true)
				.ToReadOnlyReactivePropertySlim(OotfMode.Disable)
				.AddTo(Disposable);

			// Lut3DCurrent
			Lut3DCurrent = drc.ObserveProperty(m => m.Lut3DGammaCurve, isPushCurrentValueAtFirst: true)
				.Select(val => {
					// ID 21以降の拡張3D LUTはリスト上の位置に合わせて補正
					var id = (int)val < 21 ? 1 : 8;
					// Maps the LUT ID to its position in the unfiltered lut3DItems: IDs below 21
					// subtract 1 (ID 3 → 2), later IDs subtract 8 (ID 21 → 13, the first extended
					// item).
					return lut3DItems[(int)val - id].Display;
				})
				.ToReadOnlyReactivePropertySlim();
			// The command can run only while the converter operates, and starts out executable.
			Apply3DLutCommand = ConversionModeEnabled.ToReactiveCommand(true);
			// The combo box selection reaches the converter only through this command, which
			// writes the selected item's Index.
			Apply3DLutCommand.Subscribe(_ => drc.Lut3DGammaCurve = Lut3D.CurrentItem.Value.Index);

			// True only while the converter operates and at least one OOTF direction is Disable;
			// e.g. input Ootf with output Disable gives true, both active gives false.
			EnabledSrLiveStatus = inputOotfMode
				.CombineLatest(
					outputOotfMode,
					ConversionModeEnabled,
					(i, o, enabled) => enabled && (i == OotfMode.Disable || o == OotfMode.Disable))
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// OOTF RGB演算モード判定
			var ootfRgbModeAdjustment = drc.ObserveProperty(m => m.OotfRGBMode, true)
				.Select(val => val == default(OotfRGB))
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
			// OOTF調整操作判定
			var ootfAdjustOperation = drc.ObserveProperty(m => m.OotfAdjust, true)
				.Select(val => val != default(OotfAdjustment))
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// All four conditions must hold: OotfRGBMode at its default value, converter
			// operating, the SR-live status flag true, and OotfAdjust not at its default value.
			IsEnabledAdjustmentDetail = ootfRgbModeAdjustment
				.CombineLatest(
					ConversionModeEnabled,
					EnabledSrLiveStatus,
					ootfAdjustOperation,
					(modeAdjustment, conversion, srLive, operation) => modeAdjustment & conversion & srLive & operation)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// OOTFコンボボックスコントロールの有効・無効状態を取得
			OotfCtrId = inputOotfMode
				.CombineLatest(
					outputOotfMode,
					ootfAdjustOperation,
					(input, output, operation) => (input == OotfMode.Ootf && output
						== OotfMode.InverseOotf) ? OotfControlId.DisabledOotfRGB :
							(input == OotfMode.Ootf & operation) ? OotfControlId.DisabledInverseOotf :
								(output == OotfMode.InverseOotf & operation) ? OotfControlId.DisabledOotf : OotfControlId.EnbaledAll)
				.ToReadOnlyReactivePropertySlim(OotfControlId.DisabledOotf)
				.AddTo(Disposable);

			// Reads and writes drc.SrLiveEnabled directly; whether the control is enabled comes
			// from the separate flags.
			SrLiveEnabled = new StatefulButtonViewModel<bool>(
				drc.ObserveProperty(m => m.SrLiveEnabled, true),
				val => drc.SrLiveEnabled = val
			);
			// OOTF操作
			OotfOperation = new StatefulButtonViewModel<OotfMode>(
				drc.Ootf[HdrGammaFunction.Eotf].ObserveProperty(m => m.Mode, true),
				val => drc.Ootf[HdrGammaFunction.Eotf].Mode = val
			);

			// inverse OOTF操作
			InverseOotfOperation = new StatefulButtonViewModel<OotfMode>(
				drc.Ootf[HdrGammaFunction.Oetf].ObserveProperty(m => m.Mode, true),
				val => drc.Ootf[HdrGammaFunction.Oetf].Mode = val
			);

			// True whenever a direction is Ootf or InverseOotf rather than Disable; these streams
			// get no initial value and hold false until the first mode arrives.
			var ootfMode = drc.Ootf[HdrGammaFunction.Eotf]
				.ObserveProperty(m => m.Mode)
				.Select(val => val != OotfMode.Disable)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
			var inverseOotfMode = drc.Ootf[HdrGammaFunction.Oetf]
				.ObserveProperty(m => m.Mode)
				.Select(val => val != OotfMode.Disable)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// The HLG OOTF detail is enabled when either the OOTF or the inverse OOTF direction is
			// active.
			IsEnabledOotfHlgDetail = ootfMode.CombineLatest(inverseOotfMode, (ootf, inverse) => ootf | inverse)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// OOTF RGB演算操作
			OotfRGBMode = new StatefulButtonViewModel<OotfRGB>(
				drc.ObserveProperty(m => m.OotfRGBMode, true),
				val => drc.OotfRGBMode = val
			);

			// HDR-Looks操作
			HdrLook = new StatefulButtonViewModel<HdrLook>(
				drc.ObserveProperty(m => m.HdrLook, true),
				val => drc.HdrLook = val
			);

			// HDR-Black Comp. MIN. IN 操作
			HdrBlackComp = new StatefulButtonViewModel<HdrBlackCompression>(
				drc.ObserveProperty(m => m.HdrBlackComp, true),
				val => drc.HdrBlackComp = val
			);

			// SR-Liveステータス操作が有効かを返す
			IsEnabledSrLive = ootfRgbModeAdjustment.CombineLatest(ootfAdjustOperation, (modeAdjustment, operation) => !modeAdjustment & operation)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
		}
	}
}
