/*
 * Mirrors the processor's LTC output source: Refresh copies the value from the VideoProcessor, and
 * setting the property writes it back to the processor only when SetProperty reports a change.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Ancillary
{
	public class CommonAncillarySettingModel : ModelBase<VideoProcessor>
	{
		public CommonAncillarySettingModel(VideoProcessor control, ProcessorLines? index = null) : base(control, index)
		{
		}

		public override void Refresh()
		{
			LtcOutputSource = Control.LtcOutputSource;
		}

		private LtcOutputSource _ltcOutputSource;
		public LtcOutputSource LtcOutputSource
		{
			get => _ltcOutputSource;
			set
			{
				if (SetProperty(ref _ltcOutputSource, value))
				{
					Control.LtcOutputSource = value;

				}
			}
		}
	}
}
