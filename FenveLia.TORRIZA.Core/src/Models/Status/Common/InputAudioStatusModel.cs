/*
 * Assembles the whole audio input status tree from one AudioInputStatus. Embedded 1 and 2, AES and
 * option AES are cut into groups of four channels, while the slot B analog inputs, MADI and Dante
 * each get a single model. The tree is built once in the constructor, so the list sizes seen at
 * that moment fix its shape for the model's lifetime. Refresh walks the children in the same order
 * in which they were built.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// 音声入力ステータス: the input groups of every audio interface.
    /// </summary>
    public class InputAudioStatusModel : ModelBase<AudioInputStatus>
    {
        public InputAudioStatusModel(AudioInputStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Count / 4 is integer division, so any remainder gets no group. For example, 18
            // entries give groups 0 to 3 over indexes 0 to 15, and fewer than 4 entries give an
            // empty list.
            Embedded1 = Enumerable.Range(0, control.Emb1Statuses.Count / 4)
                .Select(g => new InputEmbeddedGroupStatusModel(control.Emb1Statuses, g, "Input Emb1")).ToList();
            Embedded2 = Enumerable.Range(0, control.Emb2Statuses.Count / 4)
                .Select(g => new InputEmbeddedGroupStatusModel(control.Emb2Statuses, g, "Input Emb2")).ToList();
            Aes = Enumerable.Range(0, control.AesStatuses.Count / 4)
                .Select(g => new InputAesGroupStatusModel(control.AesStatuses, g, "Input AES")).ToList();
            OptAes = Enumerable.Range(0, control.OptionAesStatuses.Count / 4)
                .Select(g => new InputAesGroupStatusModel(control.OptionAesStatuses, g, "Input Option AES")).ToList();
            OptBAnalog = new InputAnalogGroupStatusModel(control.SlotBAnalogStatuses, "Input Analog B");
            Madi = new InputMadiStatusModel(control.OptionMadiStatuses, "Input MADI");
            Dante = new InputDanteGroupStatusModel(control.OptionDanteStatuses, "Input Dante");
        }

        /// <summary>
        /// This model holds no values of its own; it only forwards Refresh to each child.
        /// </summary>
        public override void Refresh()
        {
            Embedded1.ForEach(item => item.Refresh());
            Embedded2.ForEach(item => item.Refresh());
            Aes.ForEach(item => item.Refresh());
            OptAes.ForEach(item => item.Refresh());
            OptBAnalog.Refresh();
            Madi.Refresh();
            Dante.Refresh();
        }

        public List<InputEmbeddedGroupStatusModel> Embedded1 { get; }
        public List<InputEmbeddedGroupStatusModel> Embedded2 { get; }
        public List<InputAesGroupStatusModel> Aes { get; }
        public List<InputAesGroupStatusModel> OptAes { get; }
        public InputAnalogGroupStatusModel OptBAnalog { get; }
        public InputMadiStatusModel Madi { get; }
        public InputDanteGroupStatusModel Dante { get; }
    }
}
