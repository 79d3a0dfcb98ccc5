/*
 * Mirrors which source feeds one output port, starting from a per-port default until Refresh reads
 * the device value; a changed Source is written to the OutputSourceComponent when SetProperty
 * reports a change.
 */
using System;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Video.OutputSource
{
	public class OutputSourceSettingModel : ModelBase<OutputSourceComponent>
	{
		public OutputSourceSettingModel(OutputSourceComponent control, OutputPorts port, ProcessorLines? index = null) : base(control, index)
		{
			Port = port;
			// The default goes into the field rather than the property, so construction never
			// writes to the control.
			_source = InitializeSource(port);
		}

		private OutputPorts Port { get; }

		/// <summary>
		/// Sdi2 starts on In2 and every other listed port starts on In1; a port outside the switch
		/// throws, which aborts construction.
		/// </summary>
		private ExOutputSource InitializeSource(OutputPorts port)
		{
			switch (port)
			{
			case OutputPorts.Sdi1:
				return ExOutputSource.In1;

			case OutputPorts.Sdi2:
				return ExOutputSource.In2;

			case OutputPorts.Hdmi:
				return ExOutputSource.In1;

			case OutputPorts.Ex3G1:
				return ExOutputSource.In1;

			case OutputPorts.Ex3G2:
				return ExOutputSource.In1;

			case OutputPorts.Ex3G3:
				return ExOutputSource.In1;

			case OutputPorts.Ex3G4:
				return ExOutputSource.In1;

			case OutputPorts.Ex12G1:
				return ExOutputSource.In1;

			case OutputPorts.Ex12G2:
				return ExOutputSource.In1;

			default:
				throw new ArgumentOutOfRangeException(nameof(port), port, null);
			}
		}

		public override void Refresh()
		{
			Source = Control.Source;
		}

		private ExOutputSource _source;
		public ExOutputSource Source
		{
			get => _source;
			set
			{
				if (SetProperty(ref _source, value))
					Control.Source = value;

			}
		}
	}
}
