/*
 * Combines a converter delay model over control.OutputDelay with the Dolby E alignment model over
 * the whole AudioProcessor. Refresh updates the converter delay first and then every alignment
 * component.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.OutputDelay
{
    public class OutputDelayModel : ModelBase<AudioProcessor>
    {
        public OutputDelayModel(AudioProcessor control, ProcessorLines? index = null) : base(control, index)
        {
            ConverterDelay = new AudioConverterDelayModel(control.OutputDelay);
            DolbyEAlignment = new DolbyEAlignmentModel(control);
        }

        public AudioConverterDelayModel ConverterDelay { get; }

        public DolbyEAlignmentModel DolbyEAlignment { get; }

        public override void Refresh()
        {
            ConverterDelay.Refresh();
            DolbyEAlignment.Refresh();
        }
    }
}
