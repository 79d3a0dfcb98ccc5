/*
 * Groups the Dolby E alignment components of one AudioProcessor into three two-element lists:
 * Embedded1, Embedded2 and Other. Each list holds a Channel A model and a Channel B model built
 * over the matching Fs1DolbyEAlign, Fs2DolbyEAlign or OtherDolbyEAlign member. The lists are
 * filled once in the constructor. Refresh goes through the three lists in order and refreshes
 * every component, which in turn refreshes its status.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.OutputDelay
{
    public class DolbyEAlignmentModel : ModelBase<AudioProcessor>
    {
        public DolbyEAlignmentModel(AudioProcessor control, ProcessorLines? index = null) : base(control, index)
        {
            // Index 0 is always Channel A and index 1 is Channel B, so callers can address a
            // channel by position.
            Embedded1 = new List<DolbyEAlignmentComponentModel>
            {
                new DolbyEAlignmentComponentModel(control.Fs1DolbyEAlign.ChannelA, "Dolby E Align Emb1 Ch.A"),
                new DolbyEAlignmentComponentModel(control.Fs1DolbyEAlign.ChannelB, "Dolby E Align Emb1 Ch.B")
            };

            Embedded2 = new List<DolbyEAlignmentComponentModel>
            {
                new DolbyEAlignmentComponentModel(control.Fs2DolbyEAlign.ChannelA, "Dolby E Align Emb2 Ch.A"),
                new DolbyEAlignmentComponentModel(control.Fs2DolbyEAlign.ChannelB, "Dolby E Align Emb2 Ch.B")
            };

            Other = new List<DolbyEAlignmentComponentModel>
            {
                new DolbyEAlignmentComponentModel(control.OtherDolbyEAlign.ChannelA, "Dolby E Align Other Ch.A"),
                new DolbyEAlignmentComponentModel(control.OtherDolbyEAlign.ChannelB, "Dolby E Align Other Ch.B")
            };
        }

        public List<DolbyEAlignmentComponentModel> Embedded1 { get; }

        public List<DolbyEAlignmentComponentModel> Embedded2 { get; }

        public List<DolbyEAlignmentComponentModel> Other { get; }

        public override void Refresh()
        {
            Embedded1.ForEach(item => item.Refresh());
            Embedded2.ForEach(item => item.Refresh());
            Other.ForEach(item => item.Refresh());
        }
    }
}
