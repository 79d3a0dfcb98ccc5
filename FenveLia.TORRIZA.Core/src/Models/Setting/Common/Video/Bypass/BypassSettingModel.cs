using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Bypass
{
	public class BypassSettingModel : ModelBase<BypassComponent>
	{
		public BypassSettingModel(BypassComponent control, InputSources source, ProcessorLines? index = null) : base(control, index)
		{
			Source = source;
		}

		public override void Refresh()
		{
			Mode = Control.Mode;
		}

		/// <summary>
		/// Mode starts as Bypass before the first Refresh, so an unrefreshed model reports Bypass
		/// whatever the device holds.
		/// </summary>
		private VideoOperateModes _mode = VideoOperateModes.Bypass;
		public VideoOperateModes Mode
		{
			get => _mode;
			set
			{
				if (SetProperty(ref _mode, value))
					Control.Mode = value;

			}
		}

		/// <summary>
		/// Source is stored but never read in this class.
		/// </summary>
		private InputSources Source { get; }
	}
}
