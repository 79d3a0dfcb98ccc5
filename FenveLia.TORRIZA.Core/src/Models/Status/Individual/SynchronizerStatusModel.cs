/*
 * Groups a synchronizer's input format and its delay as two nested models built once in the
 * constructor. Refresh is forwarded to both, format first.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    /// <summary>
    /// The input format a line's synchronizer sees, and its delay.
    /// </summary>
    public class SynchronizerStatusModel : ModelBase<VideoStatusSynchronizer>
    {
        public SynchronizerStatusModel(VideoStatusSynchronizer control, TimeSpanStatus delay, ProcessorLines? index = null)
            : base(control, index)
        {
            // The base constructor runs before this body, so this.Index is already set here. The D
            // format writes an enum value as its number rather than its name.
            this.Format = new VideoFormatStatusModel(control.InputFormat, $"Synchronizer {this.Index:D}");
            this.Delay = new DelayTimeSpanModel(delay, $"Synchronizer {this.Index:D} Delay");
        }

        public override void Refresh()
        {
            this.Format.Refresh();
            this.Delay.Refresh();
        }

        public VideoFormatStatusModel Format { get; }
        public DelayTimeSpanModel Delay { get; }
    }
}
