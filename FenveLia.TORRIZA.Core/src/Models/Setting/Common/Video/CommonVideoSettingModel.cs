/*
 * Builds and owns the bypass, output source, reference source, simul and HDMI setting models for a
 * VideoSystem, and holds the input UHD link setting itself. The constructor wires each child to
 * its slot on the control. Refresh first copies the UHD link from the control and then asks every
 * child to pull its own values. The children are created once and exposed read-only, so callers
 * reach each device setting through these properties and dictionaries.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Bypass;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.ColorProcessor;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Hdmi;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.OutputSource;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.ReferenceSource;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Video
{
	public class CommonVideoSettingModel : ModelBase<VideoSystem>
	{
		public CommonVideoSettingModel(VideoSystem control, ProcessorLines? index = null) : base(control, index)
		{
			// Bypass slots are taken by position: Sdi1 and Sdi2 use slots 0 and 1, and SlotA1 to
			// SlotA4 use slots 3 to 6; a null control hands every child a null control.
			Bypass = new Dictionary<InputSources, BypassSettingModel>
			{
				{ InputSources.Sdi1,   new BypassSettingModel	(control?.Bypass [ 0], InputSources.Sdi1) },
				{ InputSources.Sdi2,   new BypassSettingModel	(control?.Bypass [ 1], InputSources.Sdi2) },
				{ InputSources.SlotA1,  new BypassSettingModel	(control?.Bypass [ 3], InputSources.SlotA1) },
				{ InputSources.SlotA2,  new BypassSettingModel	(control?.Bypass [ 4], InputSources.SlotA2) },
				{ InputSources.SlotA3, new BypassSettingModel	(control?.Bypass [ 5], InputSources.SlotA3) },
				{ InputSources.SlotA4, new BypassSettingModel	(control?.Bypass [ 6], InputSources.SlotA4) },
			};
			// Output ports map one to one onto OutputSource slots 0 to 8, in the order listed.
			OutputSource = new Dictionary<OutputPorts, OutputSourceSettingModel>
			{
				{ OutputPorts.Sdi1,   new OutputSourceSettingModel	(control?.OutputSource [ 0], OutputPorts.Sdi1) },
				{ OutputPorts.Sdi2,   new OutputSourceSettingModel	(control?.OutputSource [ 1], OutputPorts.Sdi2) },
				{ OutputPorts.Hdmi,   new OutputSourceSettingModel	(control?.OutputSource [ 2], OutputPorts.Hdmi) },
				{ OutputPorts.Ex3G1,  new OutputSourceSettingModel	(control?.OutputSource [ 3], OutputPorts.Ex3G1) },
				{ OutputPorts.Ex3G2,  new OutputSourceSettingModel	(control?.OutputSource [ 4], OutputPorts.Ex3G2) },
				{ OutputPorts.Ex3G3,  new OutputSourceSettingModel	(control?.OutputSource [ 5], OutputPorts.Ex3G3) },
				{ OutputPorts.Ex3G4,  new OutputSourceSettingModel	(control?.OutputSource [ 6], OutputPorts.Ex3G4) },
				{ OutputPorts.Ex12G1, new OutputSourceSettingModel	(control?.OutputSource [ 7], OutputPorts.Ex12G1) },
				{ OutputPorts.Ex12G2, new OutputSourceSettingModel	(control?.OutputSource [ 8], OutputPorts.Ex12G2) },
			};
			// ReferenceSource and Simul both wrap the same Common object, so they read and write
			// one shared VideoCommon.
			ReferenceSource = new ReferenceSourceSettingModel(control?.Common);
			Simul = new SimulSettingModel(control?.Common);
			InputHdmi = new HdmiSettingModel(control?.InHdmi);
			// Input and output HDMI use the same model type, each wrapping a different control.
			OutputHdmi = new HdmiSettingModel(control?.OutHdmi);
			OutputHdmiMeta = new HdmiMetadataSettingModel(control?.HdmiMetaOut);
		}

		public override void Refresh()
		{
			UhdLink = Control.InUhdLink;

			// Null entries are skipped; each child then pulls its own values from its control.
			Bypass.ForEach(pair => pair.Value?.Refresh());
			OutputSource.ForEach(pair => pair.Value?.Refresh());
			ReferenceSource.Refresh();
			Simul.Refresh();
			InputHdmi.Refresh();
			OutputHdmi.Refresh();
			OutputHdmiMeta.Refresh();
		}

		public Dictionary<InputSources, BypassSettingModel> Bypass { get; }

		public Dictionary<OutputPorts, OutputSourceSettingModel> OutputSource { get; }

		public ReferenceSourceSettingModel ReferenceSource { get; }

		public SimulSettingModel Simul { get; }

		public HdmiSettingModel InputHdmi { get; }

		public HdmiSettingModel OutputHdmi { get; }

		public HdmiMetadataSettingModel OutputHdmiMeta { get; }

		private InputUhdLink _uhdLink;
		public InputUhdLink UhdLink
		{
			get => _uhdLink;
			set
			{
				if (SetProperty(ref _uhdLink, value))
					Control.InUhdLink = value;

			}
		}
	}
}
