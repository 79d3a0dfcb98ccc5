/*
 * Mirrors the simul mode switch and ratio on a VideoCommon and also holds an SdrOffset value in
 * the model; Ratio and SdrOffset each remember their last non-zero value, so their reset methods
 * can toggle between zero and that value.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Video.ColorProcessor
{
	public class SimulSettingModel : ModelBase<VideoCommon>
	{
		public SimulSettingModel(VideoCommon control, ProcessorLines? index = null) : base(control, index)
		{
		}

		public override void Refresh()
		{
			Mode      = Control.SimulModeEnabled;
			Ratio     = Control.SimulModeRatio;
		}

		private bool _mode;
		public bool Mode
		{
			get => _mode;
			set
			{
				if (SetProperty(ref _mode, value)) 
					Control.SimulModeEnabled = value;

			}
		}

		private const int RatioInitValue = 0;
		private int _ratioUnityValue;
		private int _ratio;
		public int Ratio
		{
			get => _ratio;
			set
			{
				if (SetProperty(ref _ratio, value))
				{
					if (value != RatioInitValue)
						_ratioUnityValue = value;

					Control.SimulModeRatio = value;
				}
			}
		}
		/// <summary>
		/// Toggles between zero and the remembered value: at 25 it sets 0, and a second call
		/// restores 25; if no non-zero value was ever set, it stays at 0.
		/// </summary>
		public void RatioReset() => Ratio = Ratio == RatioInitValue ? _ratioUnityValue : RatioInitValue;


		private const int SdrOffsetInitValue = 0;
		private int _sdrOffsetUnityValue;
		private int _sdrOffset;
		public int SdrOffset
		{
			get => _sdrOffset;
			set
			{
				if (SetProperty(ref _sdrOffset, value) && value != SdrOffsetInitValue)
					_sdrOffsetUnityValue = value;

			}
		}
		public void SdrOffsetReset() => SdrOffset = SdrOffset == SdrOffsetInitValue ? _sdrOffsetUnityValue : SdrOffsetInitValue;
	}
}
