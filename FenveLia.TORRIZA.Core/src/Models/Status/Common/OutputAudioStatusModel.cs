/*
 * Assembles the audio output status tree from one AudioOutputStatus. Embedded 1 and 2, HDMI, AES
 * and option AES are cut into groups of four channels, while slot B analog, Dante and MADI each
 * get a single model. Apart from its children, the model keeps one value of its own,
 * HdmiSelectedFs. The constructor fixes the tree's shape from the list sizes it sees, and Refresh
 * walks the children in construction order.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// 音声出力ステータス: the output groups of every audio interface.
    /// </summary>
    public class OutputAudioStatusModel : ModelBase<AudioOutputStatus>
    {
        public OutputAudioStatusModel(AudioOutputStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Count / 4 is integer division. A list of 10 entries gives groups 0 and 1 over
            // indexes 0 to 7, leaving the last two entries without a model, and fewer than 4
            // entries give an empty list.
            Embedded1 = Enumerable.Range(0, control.Emb1Statuses.Count / 4)
                .Select(g => new OutputEmbeddedGroupStatusModel(control.Emb1Statuses, g, "Output Emb1")).ToList();
            Embedded2 = Enumerable.Range(0, control.Emb2Statuses.Count / 4)
                .Select(g => new OutputEmbeddedGroupStatusModel(control.Emb2Statuses, g, "Output Emb2")).ToList();
            Hdmi = Enumerable.Range(0, control.HdmiStatuses.Count / 4)
                .Select(g => new OutputHdmiGroupStatusModel(control.HdmiStatuses, g, "Output HDMI")).ToList();
            Aes = Enumerable.Range(0, control.AesStatuses.Count / 4)
                .Select(g => new OutputAesGroupStatusModel(control.AesStatuses, g, "Output AES")).ToList();
            OptAes = Enumerable.Range(0, control.OptionAesStatuses.Count / 4)
                .Select(g => new OutputAesGroupStatusModel(control.OptionAesStatuses, g, "Output Option AES")).ToList();
            // These three models are each built once, not per group of four channels.
            OptBAnalog = new OutputAnalogGroupStatusModel(control.SlotBAnalogStatuses, "Output Analog B");
            OptDante = new OutputDanteGroupStatusModel(control.OptionDanteStatuses, "Output Dante");
            OptMadi = new OutputMadiStatusModel(control.OptionMadiStatuses, "Output MADI");
        }

        public override void Refresh()
        {
            Embedded1.ForEach(item => item.Refresh());
            Embedded2.ForEach(item => item.Refresh());
            Hdmi.ForEach(item => item.Refresh());
            Aes.ForEach(item => item.Refresh());
            OptAes.ForEach(item => item.Refresh());
            OptBAnalog.Refresh();
            OptDante.Refresh();
            OptMadi.Refresh();
            // HdmiSelectedFs is copied only after every child has refreshed, and it is the only
            // property this model reads directly from Control.
            HdmiSelectedFs = Control.HdmiSelectedFs;
        }

        public List<OutputEmbeddedGroupStatusModel> Embedded1 { get; }
        public List<OutputEmbeddedGroupStatusModel> Embedded2 { get; }
        public List<OutputHdmiGroupStatusModel> Hdmi { get; }
        public List<OutputAesGroupStatusModel> Aes { get; }
        public List<OutputAesGroupStatusModel> OptAes { get; }
        public OutputAnalogGroupStatusModel OptBAnalog { get; }
        public OutputDanteGroupStatusModel OptDante { get; }
        public OutputMadiStatusModel OptMadi { get; }

        private HdmiSelectedFs _hdmiSelectedFs;
        public HdmiSelectedFs HdmiSelectedFs
        {
            get { return _hdmiSelectedFs; }
            private set { SetProperty(ref _hdmiSelectedFs, value); }
        }
    }
}
