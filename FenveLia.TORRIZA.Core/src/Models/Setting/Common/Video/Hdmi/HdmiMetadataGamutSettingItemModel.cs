using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Hdmi
{
	/// <summary>
	/// HDMIメタデータガマット情報設定クラス
	/// </summary>
	public class HdmiMetadataGamutSettingItemModel : ModelBase<HdmiMetadataGamutSettingItem>
	{
		/// <inheritdoc />
		public HdmiMetadataGamutSettingItemModel
			(
				HdmiMetadataGamutSettingItem control,
				IReadOnlyList<int> initialValue,
				HdmiMetadataGamutCategory factor
			) : base(control)
		{
			Factor = factor;

			// The initial value list needs at least two entries, index 0 for X and index 1 for Y,
			// or construction throws. The remembered user values start equal to the defaults.
			_xInitValue = _xUnityValue = initialValue[0];
			_yInitValue = _yUnityValue = initialValue[1];
		}

		// ReSharper disable once InconsistentNaming
		private int _xInitValue = 1;

		// ReSharper disable once InconsistentNaming
		private int _yInitValue = 1;

		// ReSharper disable once InconsistentNaming
		private int _xUnityValue = 1;

		// ReSharper disable once InconsistentNaming
		private int _yUnityValue = 1;

		/// <summary>
		/// X リセット
		/// </summary>
		public void XReset() => X = X == _xInitValue ? _xUnityValue : _xInitValue;

		/// <summary>
		/// Y リセット
		/// </summary>
		public void YReset() => Y = Y == _yInitValue ? _yUnityValue : _yInitValue;

		/// <inheritdoc />
		public override void Refresh()
		{
			// Refresh sends device values through the setters. A non-default device value becomes
			// the remembered user value.
			X = Control.X;
			Y = Control.Y;
		}

		/// <summary>
		/// Red, Green, Blue, White Point 設定値
		/// </summary>
		public HdmiMetadataGamutCategory Factor { get; }

		private int _x = 1;

		/// <summary>
		/// Xの値
		/// </summary>
		public int X
		{
			get => _x;
			set
			{
				if (SetProperty(ref _x, value))
				{
					// Only non-default values are remembered, so toggling to the default keeps the
					// user value available for the next toggle.
					if (value != _xInitValue)
						_xUnityValue = value;

					Control.X = value;
				}
			}
		}

		private int _y = 1;

		/// <summary>
		/// Yの値
		/// </summary>
		public int Y
		{
			get => _y;
			set
			{
				if (SetProperty(ref _y, value))
				{
					if (value != _yInitValue)
						_yUnityValue = value;

					Control.Y = value;
				}
			}
		}
	}
}
