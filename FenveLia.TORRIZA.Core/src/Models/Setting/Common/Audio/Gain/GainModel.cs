/*
 * Builds one gain group per audio source of AudioGain: two embedded-1 halves, embedded 2, AES, the
 * option AES slot, analog slot B, two MADI groups and two Dante groups. The masters of the two
 * MADI groups are linked, and so are those of the two Dante groups. A PropertyChanged handler on
 * each group copies a changed Master into its partner, whose setter then writes the partner's
 * Control. Refresh walks every group in a fixed order, and each group pulls its own state from
 * Control.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain
{
    /// <summary>
    /// AUDIO GAINモデル
    /// </summary>
    public class GainModel : ModelBase<AudioGain>
    {
        public GainModel(AudioGain control, ProcessorLines? index = null) : base(control, index)
        {
            Embedded1A = new GainGroupModel(control.Emb1[0], "FS 1A");
            // Passing the channel count of Emb1[0] as groupNum continues the channel numbering. If
            // FS 1A has 8 channels, the FS 1B channels are numbered from 9 onward.
            Embedded1B = new GainGroupModel(control.Emb1[1], "FS 1B", control.Emb1[0].Channels.Count);
            Embedded2 = new GainGroupModel(control.Emb2, "FS 2");
            Aes = new GainGroupModel(control.AES, "AES");
            Option = new GainGroupModel(control.OptionAes, "Option");
            AnalogB = new GainGroupModel(Control.SlotBAnalog, "AnalogB");
            Madi1 = new GainGroupModel(Control.OptionMadi[0], "MADI");
            Madi2 = new GainGroupModel(Control.OptionMadi[1], "MADI");
            Dante1 = new GainGroupModel(Control.OptionDante[0], "Dante");
            Dante2 = new GainGroupModel(Control.OptionDante[1], "Dante");
            // The links run both ways: Madi1 and Madi2 push to each other, and so do Dante1 and
            // Dante2. All other groups are independent.
            Madi1.PropertyChanged += Madi1_PropertyChanged;
            Madi2.PropertyChanged += Madi2_PropertyChanged;
            Dante1.PropertyChanged += Dante1_PropertyChanged;
            Dante2.PropertyChanged += Dante2_PropertyChanged;
        }

        private void Madi1_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Master is linked; each group keeps its own Mute and channel gains.
            if (e.PropertyName == nameof(GainGroupModel.Master))
            {
                // Setting the partner makes its handler copy the value back. That value already
                // equals this group's Master, so the SetProperty check sees no change and Control
                // is not written again.
                Madi2.Master = Madi1.Master;
            }
        }

        private void Madi2_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(GainGroupModel.Master))
            {
                Madi1.Master = Madi2.Master;
            }
        }

        private void Dante1_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(GainGroupModel.Master))
            {
                Dante2.Master = Dante1.Master;
            }
        }

        private void Dante2_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(GainGroupModel.Master))
            {
                Dante1.Master = Dante2.Master;
            }
        }

        /// <summary>
        /// FS1-A
        /// </summary>
        public GainGroupModel Embedded1A { get; }

        /// <summary>
        /// FS1-B
        /// </summary>
        public GainGroupModel Embedded1B { get; }

        /// <summary>
        /// FS2
        /// </summary>
        public GainGroupModel Embedded2 { get; }

        /// <summary>
        /// AES
        /// </summary>
        public GainGroupModel Aes { get; }

        /// <summary>
        /// OPTION(代理)
        /// </summary>
        public GainGroupModel Option { get; }

        /// <summary>
        /// ANALOG B
        /// </summary>
        public GainGroupModel AnalogB { get; }

        /// <summary>
        /// MADI 1
        /// </summary>
        public GainGroupModel Madi1 { get; }

        /// <summary>
        /// MADI 2
        /// </summary>
        public GainGroupModel Madi2 { get; }

        /// <summary>
        /// Dante 1
        /// </summary>
        public GainGroupModel Dante1 { get; }

        /// <summary>
        /// Dante 2
        /// </summary>
        public GainGroupModel Dante2 { get; }

        /// <summary>
        /// 表示をデバイスの状態に合わせる
        /// </summary>
        public override void Refresh()
        {
            Embedded1A.Refresh();
            Embedded1B.Refresh();
            Embedded2.Refresh();
            Aes.Refresh();
            Option.Refresh();
            AnalogB.Refresh();
            // Madi1 is refreshed before Madi2, and Dante1 before Dante2. A Master change picked up
            // by the first group is therefore copied into its partner, and into the partner's
            // Control, before the partner reads its own Control.
            Madi1.Refresh();
            Madi2.Refresh();
            Dante1.Refresh();
            Dante2.Refresh();
        }
    }
}
