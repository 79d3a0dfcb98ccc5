using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// Phase warning and error counts of one embedded input, with their reset.
    /// </summary>
    public class AudioPhaseStatusComponentModel : ModelBase<AudioPhaseStatus>
    {
        public AudioPhaseStatusComponentModel(AudioPhaseStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            Counts = control.Count.Select(item => new AudioPhaseStatusItemModel(item)).ToList();
        }

        public override void Refresh()
        {
            Counts.ForEach(item => item.Refresh());
        }

        /// <summary>
        /// Counts up the unit's 3-bit reset trigger, which clears the counts.
        /// </summary>
        public void CountReset()
        {
            Control.Reset = (Control.Reset + 1) & 7;
        }

        public List<AudioPhaseStatusItemModel> Counts { get; }
    }
}
