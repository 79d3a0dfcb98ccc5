/*
 * Mirrors one output port's UHD link setting: Refresh copies it from the UhdLinkComponent, and the
 * setter writes a changed value back, while the port given at construction is stored alongside.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Video
{
	public class UhdLinkSettingModel : ModelBase<UhdLinkComponent>
	{
		public UhdLinkSettingModel(UhdLinkComponent control, OutputPorts port, ProcessorLines? index = null) : base(control, index)
		{
			Port = port;
		}

		private OutputPorts Port { get; }


		private OutputUhdLink _uhdLink;
		public OutputUhdLink UhdLink
		{
			get => _uhdLink;
			set
			{
				if (SetProperty(ref _uhdLink, value))
				{
					Control.UhdLink = value;

				}
			}
		}

		public override void Refresh()
		{
			UhdLink = Control.UhdLink;
		}
	}
}
