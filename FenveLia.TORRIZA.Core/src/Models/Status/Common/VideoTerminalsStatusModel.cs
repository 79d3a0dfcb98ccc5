/*
 * Builds one format status model for each value of the input and output terminal enums. It also
 * builds the input and output HDMI status and metadata models, and refreshes all of them together.
 * The dictionaries are built once in the constructor, so their key sets are fixed afterwards.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// 映像端子のステータス: the format of every input and output terminal (a terminal's value is
    /// its position in the unit's list), and the HDMI state and metadata.
    /// </summary>
    public class VideoTerminalsStatusModel : ModelBase<VideoStatus>
    {
        public VideoTerminalsStatusModel(VideoStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Example: a terminal whose enum value is 3 reads InputFormat[3] and is labelled
            // "Input " followed by its name. There is one entry for each value
            // EnumHelper.GetCollection returns.
            Input = EnumHelper.GetCollection<InTerminal>()
                .ToDictionary(t => t, t => new VideoFormatStatusModel(control.InputFormat[(int)t], $"Input {t}"));
            Output = EnumHelper.GetCollection<OutTerminal>()
                .ToDictionary(t => t, t => new VideoFormatStatusModel(control.OutputFormat[(int)t], $"Output {t}"));
            InHdmi = new HdmiStatusModel(control.InputHdmi);
            OutHdmi = new HdmiStatusModel(control.OutputHdmi);
            InHdmiMeta = new HdmiMetadataInputStatusModel(control.InputHdmiMeta);
            OutHdmiMeta = new HdmiMetadataOutputStatusModel(control.OutputHdmiMeta);
        }

        public override void Refresh()
        {
            // Refresh only updates the models built in the constructor; no terminal is added or
            // removed here.
            Input.ForEach(pair => pair.Value.Refresh());
            Output.ForEach(pair => pair.Value.Refresh());
            InHdmi.Refresh();
            OutHdmi.Refresh();
            InHdmiMeta.Refresh();
            OutHdmiMeta.Refresh();
        }

        public Dictionary<InTerminal, VideoFormatStatusModel> Input { get; }
        public Dictionary<OutTerminal, VideoFormatStatusModel> Output { get; }
        public HdmiStatusModel InHdmi { get; }
        public HdmiStatusModel OutHdmi { get; }
        public HdmiMetadataInputStatusModel InHdmiMeta { get; }
        public HdmiMetadataOutputStatusModel OutHdmiMeta { get; }
    }
}
