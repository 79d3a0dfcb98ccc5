/*
 * Mirrors the genlock source on a VideoCommon: Refresh reads GenlockSource into Source, and a
 * changed Source is written back to the control.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Video.ReferenceSource
{
	public class ReferenceSourceSettingModel : ModelBase<VideoCommon>
	{
		public ReferenceSourceSettingModel(VideoCommon control, ProcessorLines? index = null) : base(control, index)
		{
		}

		public override void Refresh()
		{
			Source = Control.GenlockSource;
		}

		private GenlockSource _source;
		public GenlockSource Source
		{
			get => _source;
			set
			{
				if (SetProperty(ref _source, value))
					Control.GenlockSource = value;

			}
		}
	}
}
