/*
 * Models the phase status of two embedded inputs, taken from the first two entries of the control
 * list. Refresh updates both of them.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// 音声位相ステータス: one component per embedded input.
    /// </summary>
    public class AudioPhaseStatusModel : ModelBase<IReadOnlyList<AudioPhaseStatus>>
    {
        public AudioPhaseStatusModel(IReadOnlyList<AudioPhaseStatus> control, ProcessorLines? index = null)
            : base(control, index)
        {
            // The list must hold at least two entries, because indexes 0 and 1 become Embedded1
            // and Embedded2. Any later entries get no model.
            Embedded1 = new AudioPhaseStatusComponentModel(control[0]);
            Embedded2 = new AudioPhaseStatusComponentModel(control[1]);
        }

        public override void Refresh()
        {
            Embedded1.Refresh();
            Embedded2.Refresh();
        }

        public AudioPhaseStatusComponentModel Embedded1 { get; }
        public AudioPhaseStatusComponentModel Embedded2 { get; }
    }
}
