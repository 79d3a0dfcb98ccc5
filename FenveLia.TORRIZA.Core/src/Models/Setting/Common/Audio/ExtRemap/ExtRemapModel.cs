/*
 * Builds the external remapping tree for one AudioExtMapping: one MonosumModel per MonoSum entry,
 * a single TestMuteModel and one DownmixModel per Downmix entry, all created once in the
 * constructor. Refresh goes through the children in that order, so one call brings the whole tree
 * in line with Control.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.ExtRemap
{
    public class ExtRemapModel : ModelBase<AudioExtMapping>
    {
        public ExtRemapModel(AudioExtMapping control, ProcessorLines? index = null) : base(control, index)
        {
            // The list sizes are fixed here from the control collection counts; entries added to
            // control later get no model.
            Monosums = new List<MonosumModel>(
                Enumerable.Range(0, control.MonoSum.Count).Select(i => new MonosumModel(control.MonoSum[i])));
            TestMute = new TestMuteModel(control.TestToneMute);
            Downmixs = new List<DownmixModel>(
                Enumerable.Range(0, control.Downmix.Count).Select(i => new DownmixModel(control.Downmix[i])));
        }

        public List<MonosumModel> Monosums { get; }

        public TestMuteModel TestMute { get; }

        public List<DownmixModel> Downmixs { get; }

        public override void Refresh()
        {
            Monosums.ForEach(item => item.Refresh());
            TestMute.Refresh();
            Downmixs.ForEach(item => item.Refresh());
        }
    }
}
