/*
 * Builds the audio status tree from the four parts of AudioStatus: input, output, phase and output
 * delay. Refresh passes down to each child, in the order the children were built.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// 音声ステータス: inputs, outputs, phase counts and output delays.
    /// </summary>
    public class AudioStatusModel : ModelBase<AudioStatus>
    {
        /// <summary>
        /// Each child gets only its own part of the status, so a child never reads another child's
        /// data.
        /// </summary>
        public AudioStatusModel(AudioStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            Input = new InputAudioStatusModel(control.InputStatus);
            Output = new OutputAudioStatusModel(control.OutputStatus);
            Phase = new AudioPhaseStatusModel(control.Phase);
            Delay = new AudioOutputDelayStatusModel(control.DelayStatus);
        }

        public override void Refresh()
        {
            Input.Refresh();
            Output.Refresh();
            Phase.Refresh();
            Delay.Refresh();
        }

        public InputAudioStatusModel Input { get; }
        public OutputAudioStatusModel Output { get; }
        public AudioPhaseStatusModel Phase { get; }
        public AudioOutputDelayStatusModel Delay { get; }
    }
}
