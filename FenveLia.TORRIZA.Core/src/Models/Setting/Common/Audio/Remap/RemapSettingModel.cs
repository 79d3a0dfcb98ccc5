/*
 * Models channel remapping as seven lists of per-channel items, one list for each output group of
 * an audio mapping control. RemapModel's constructor fills each list with one RemapItemModel for
 * each entry of the matching control collection, so list lengths follow the control's counts. Each
 * item keeps a 1-based channel number and a starting SingleChannel derived from its position.
 * After that it mirrors the control's MappingCh. Refresh forwards to every item in every list.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Remap
{
    public class RemapItemModel: ModelBase<AudioMappingCh>
    {
        #region constructor
        /// <summary>
        /// init is the 0-based position and shift offsets the starting channel. For example, init 3
        /// with shift 16 gives ChannelNum 4 and SingleChannel value 19.
        /// </summary>
        public RemapItemModel(AudioMappingCh control, int init, int shift, string dbgMsg, ProcessorLines? index = null) :
            base(control, index)
        {
            DbgMsg = dbgMsg;
            ChannelNum = init + 1;
            // Enum.ToObject does not check that init + shift names a defined SingleChannel member.
            // The field is set directly, so the control is not written at construction.
            _ch  = (SingleChannel) global::System.Enum.ToObject(typeof(SingleChannel), init + shift);
        }
        #endregion
        
        #region public method
        /// <summary>
        /// Goes through the setter, so a channel that differs from the starting value is also
        /// written back to the control.
        /// </summary>
        public override void Refresh()
        {
            Ch = Control.MappingCh;
        }
        #endregion

        #region property
        
        private string DbgMsg { get; }
        public int ChannelNum { get;}
        private SingleChannel _ch;
        public SingleChannel Ch
        {
            get => _ch;
            set { if (SetProperty(ref _ch, value)) { Control.MappingCh = value; } }
        }
        #endregion
    }

    public class RemapModel : ModelBase<AudioMapping>
    {
        #region property
        public global::System.Collections.Generic.List<RemapItemModel> Embedded1 { get; }
            = new global::System.Collections.Generic.List<RemapItemModel>();
        public global::System.Collections.Generic.List<RemapItemModel> Embedded2 { get; }
            = new global::System.Collections.Generic.List<RemapItemModel>();
        public global::System.Collections.Generic.List<RemapItemModel> Aes { get; }
            = new global::System.Collections.Generic.List<RemapItemModel>();
        public global::System.Collections.Generic.List<RemapItemModel> Option { get; }
            = new global::System.Collections.Generic.List<RemapItemModel>();
        public global::System.Collections.Generic.List<RemapItemModel> AnalogB { get; }
            = new global::System.Collections.Generic.List<RemapItemModel>();
        public global::System.Collections.Generic.List<RemapItemModel> Madi { get; }
            = new global::System.Collections.Generic.List<RemapItemModel>();
        public global::System.Collections.Generic.List<RemapItemModel> Dante { get; }
            = new global::System.Collections.Generic.List<RemapItemModel>();
        #endregion

        public RemapModel(FenveLia.Processor.Torriza.AudioMapping control, ProcessorLines? index = null) :
            base(control, index)
        {
            // Each list gets exactly as many items as the matching control collection has entries,
            // and the index is passed on to every item. The debug label pads the 1-based channel
            // to two digits, for example ch01.
            Embedded1.AddRange(global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Range(0, control.Emb1.Count), i=>
                new RemapItemModel(control.Emb1[i], i, 0,  $"Remap:emb1:ch{i+1:D2}", index)));
            // Only Embedded2 uses shift 16, so its item i starts at SingleChannel value i + 16,
            // while every other list starts at i.
            Embedded2.AddRange(global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Range(0, control.Emb2.Count), i=>
                new RemapItemModel(control.Emb2[i], i, 16, $"Remap:emb2:ch{i+1:d2}", index)));
            Aes.AddRange(global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Range(0, control.Aes.Count), i =>
                new RemapItemModel(control.Aes[i], i, 0, $"Remap:aes:ch{i + 1:d2}", index)));
            Option.AddRange(global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Range(0, control.OptionAes.Count), i =>
                new RemapItemModel(control.OptionAes[i], i, 0, $"Remap:optAes:ch{i + 1:d2}", index)));
            AnalogB.AddRange(global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Range(0, control.SlotBAnalog.Count), i =>
                new RemapItemModel(control.SlotBAnalog[i], i, 0, $"Remap:optAnaB:ch{i + 1:d2}", index)));
            Madi.AddRange(global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Range(0, control.OptionMadi.Count), i =>
                new RemapItemModel(control.OptionMadi[i], i, 0, $"Remap:optMadi:ch{i + 1:d2}", index)));
            Dante.AddRange(global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Range(0, control.OptionDante.Count),
                i => new RemapItemModel(control.OptionDante[i], i, 0, $"Remap:optDnt:ch{i + 1:d2}", index)));
        }

        /// <summary>
        /// Lists are refreshed in declaration order, and an empty list does nothing.
        /// </summary>
        public override void Refresh()
        {
            Embedded1.ForEach(item => item.Refresh());
            Embedded2.ForEach(item => item.Refresh());
            Aes.ForEach(item => item.Refresh());
            Option.ForEach(item => item.Refresh());
            AnalogB.ForEach(item => item.Refresh());
            Madi.ForEach(item => item.Refresh());
            Dante.ForEach(item => item.Refresh());
        }
    }
}
