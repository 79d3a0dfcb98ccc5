using System;
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Hdmi
{
	/// <summary>
	/// HDMIメタデータ情報設定クラス
	/// </summary>
	public class HdmiMetadataSettingModel : ModelBase<HdmiMetadataSettings>
	{
		/// <inheritdoc />
		public HdmiMetadataSettingModel(HdmiMetadataSettings control) : base(control)
		{
			// The control must not be null here, because its gamut members are read directly.
			Red = new HdmiMetadataGamutSettingItemModel(control.Red, RedInitValue, HdmiMetadataGamutCategory.Red);
			Green = new HdmiMetadataGamutSettingItemModel(control.Green, GreenInitValue, HdmiMetadataGamutCategory.Green);
			Blue = new HdmiMetadataGamutSettingItemModel(control.Blue, BlueInitValue, HdmiMetadataGamutCategory.Blue);
			WhitePoint = new HdmiMetadataGamutSettingItemModel(control.WhitePoint, WhitePointInitValue, HdmiMetadataGamutCategory.WhitePoint);
		}

		/// <summary>
		/// These are the X and Y defaults per primary, passed to each gamut item at index 0 and
		/// index 1. They must be declared with their values before the constructor runs, which
		/// field initializers guarantee.
		/// </summary>
		private readonly IReadOnlyList<int> RedInitValue = new List<int> {32000,16500};
		private readonly IReadOnlyList<int> GreenInitValue = new List<int> {15000,30000};
		private readonly IReadOnlyList<int> BlueInitValue = new List<int> {7500,3000};
		private readonly IReadOnlyList<int> WhitePointInitValue = new List<int> {15635,16450};
		
		/// <inheritdoc />
		public override void Refresh()
		{
			// Control values are applied through the public setters. They are written back only
			// where they differ from the cache, and luminance values also update their remembered
			// user values.
			Out = Control.Out;
			Gamut = Control.Gamut;
			Eotf = Control.Eotf;
			Overwrite = Control.Overwrite;

			// GamutSelect has a private setter and no device write, so it only mirrors what the
			// device reports.
			GamutSelect = Control.GamutSel;

			DispLumiMax = Control.DisplayLumiMax;
			DispLumiMin = Control.DisplayLumiMin;
			MaxCll = Control.MaxCll;
			MaxFall = Control.MaxFall;

			// The gamut items refresh last, after the scalar metadata fields.
			Red.Refresh();
			Green.Refresh();
			Blue.Refresh();
			WhitePoint.Refresh();
		}

		/// <summary>
		/// 出力モード設定値
		/// </summary>
		private HdmiMetadataOutput _out;

		/// <summary>
		/// 出力モードの設定値
		/// </summary>
		public HdmiMetadataOutput Out
		{
			get => _out;
			set
			{
				if (SetProperty(ref _out, value))
					Control.Out = value;
			}
		}

		/// <summary>
		/// Gamutの設定値
		/// </summary>
		private HdmiMetadataGamut _gamut;

		/// <summary>
		/// Gamutの設定値
		/// </summary>
		public HdmiMetadataGamut Gamut
		{
			get => _gamut;
			set
			{
				if (SetProperty(ref _gamut, value))
					Control.Gamut = value;
			}
		}

		/// <summary>
		/// 伝達関数モードの設定値
		/// </summary>
		private HdmiMetadataEotf _eotf;

		/// <summary>
		/// Eotfの設定値
		/// </summary>
		public HdmiMetadataEotf Eotf
		{
			get => _eotf;
			set
			{
				if (SetProperty(ref _eotf, value))
					Control.Eotf = value;
			}
		}

		/// <summary>
		/// 優先モードの設定値
		/// </summary>
		private HdmiMetadataOverwrite _overwrite;

		/// <summary>
		/// 優先モードの設定値
		/// </summary>
		public HdmiMetadataOverwrite Overwrite
		{
			get => _overwrite;
			set
			{
				if (SetProperty(ref _overwrite, value))
					Control.Overwrite = value;
			}
		}

		/// <summary>
		/// RedGamutの設定値
		/// </summary>
		public HdmiMetadataGamutSettingItemModel Red { get; }

		/// <summary>
		/// GreenGamutの設定値
		/// </summary>
		public HdmiMetadataGamutSettingItemModel Green { get; }

		/// <summary>
		/// BlueGamutの設定値
		/// </summary>
		public HdmiMetadataGamutSettingItemModel Blue { get; }

		/// <summary>
		/// WhitePointGamutの設定値
		/// </summary>
		public HdmiMetadataGamutSettingItemModel WhitePoint { get; }
		
		// ReSharper disable once InconsistentNaming
		private const int _dispLumiMaxInitValue = 100;

		// ReSharper disable once InconsistentNaming
		private const int _dispLumiMinInitValue = 1;

		// ReSharper disable once InconsistentNaming
		private const int _maxFallInitValue = 100;

		// ReSharper disable once InconsistentNaming
		private const int _maxCllInitValue = 100;

		// ReSharper disable once InconsistentNaming
		private int _dispLumiMaxUnityValue = 100;

		// ReSharper disable once InconsistentNaming
		private int _dispLumiMinUnityValue = 1;

		// ReSharper disable once InconsistentNaming
		private int _maxFallUnityValue = 100;

		// ReSharper disable once InconsistentNaming
		private int _maxCllUnityValue = 100;

		/// <summary>
		/// ディスプレイ最大輝度値の設定値
		/// </summary>
		private int _dispLumiMax = 100;

		/// <summary>
		/// ディスプレイ最大輝度値の設定値
		/// </summary>
		public int DispLumiMax
		{
			get => _dispLumiMax;
			set
			{
				if (SetProperty(ref _dispLumiMax, value))
				{
					// The remembered value is updated before the device write. A value equal to
					// the default is not remembered, so the reset toggle can restore the earlier
					// user value.
					UpdateUnityValue(ref _dispLumiMaxUnityValue, _dispLumiMaxInitValue, value);
					Control.DisplayLumiMax = value;
				}
			}
		}

		/// <summary>
		/// DispLumiMax リセット
		/// </summary>
		public void DispLumiMaxReset() => DispLumiMax = DispLumiMax == _dispLumiMaxInitValue ? _dispLumiMaxUnityValue : _dispLumiMaxInitValue;
		
		/// <summary>
		/// ディスプレイ最小輝度値の設定値
		/// </summary>
		private int _dispLumiMin = 1;

		/// <summary>
		/// ディスプレイ最小輝度値の設定値
		/// </summary>
		public int DispLumiMin
		{
			get => _dispLumiMin;
			set
			{
				if (SetProperty(ref _dispLumiMin, value))
				{
					// For minimum luminance the default is 1. A value of 0 or less is remembered
					// as 1, because of the clamp to the minimum.
					UpdateUnityValue(ref _dispLumiMinUnityValue, _dispLumiMinInitValue, value);
					Control.DisplayLumiMin = value;
				}
			}
		}

		/// <summary>
		/// DispLumiMin リセット
		/// </summary>
		public void DispLumiMinReset() => DispLumiMin = DispLumiMin == _dispLumiMinInitValue ? _dispLumiMinUnityValue : _dispLumiMinInitValue;


		/// <summary>
		/// MaxFALLの設定値
		/// </summary>
		private int _maxFall = 100;
		/// <summary>
		/// MaxFALLの設定値
		/// </summary>
		public int MaxFall
		{
			get => _maxFall;
			set
			{
				if (SetProperty(ref _maxFall, value))
				{
					UpdateUnityValue(ref _maxFallUnityValue, _maxFallInitValue, value);
					Control.MaxFall = value;
				}
			}
		}

		/// <summary>
		/// MaxFall リセット
		/// </summary>
		public void MaxFallReset() => MaxFall = MaxFall == _maxFallInitValue ? _maxFallUnityValue : _maxFallInitValue;

		/// <summary>
		/// MaxCLLの設定値
		/// </summary>
		private int _maxCll = 100;

		/// <summary>
		/// MaxCLLの設定値
		/// </summary>
		public int MaxCll
		{
			get => _maxCll;
			set
			{
				if (SetProperty(ref _maxCll, value))
				{
					UpdateUnityValue(ref _maxCllUnityValue, _maxCllInitValue, value);
					Control.MaxCll = value;
				}
			}
		}

		/// <summary>
		/// MaxCll リセット
		/// </summary>
		public void MaxCllReset() => MaxCll = MaxCll == _maxCllInitValue ? _maxCllUnityValue : _maxCllInitValue;

		/// <summary>
		/// GamutSelect情報
		/// </summary>
		private HdmiMetadataGamutSelect _gamutSel;

		/// <summary>
		/// GamutSelect状態
		/// </summary>
		public HdmiMetadataGamutSelect GamutSelect
		{
			get => _gamutSel;
			// GamutSelect is set only by Refresh, and no write goes back to Control.
			private set => SetProperty(ref _gamutSel, value);
		}


		/// <summary>
		/// unityValueを最近値に更新する
		/// </summary>
		/// <param name="unityField">更新対象のunityField</param>
		/// <param name="initialValue">初期値</param>
		/// <param name="value">新たに更新する値</param>
		/// <param name="minimum">更新する最小値</param>
		private static void UpdateUnityValue(ref int unityField, int initialValue, int value, int minimum = 1)
		{
			// Values below the minimum are stored as the minimum. For example, setting MaxCll to
			// -5 remembers 1, while the property itself keeps -5.
			if (value != initialValue)
				unityField = Math.Max(minimum, value);
		}
	}
}
