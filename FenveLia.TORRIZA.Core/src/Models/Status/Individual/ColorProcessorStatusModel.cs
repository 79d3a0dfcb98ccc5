/*
 * Exposes the color processor's total gain as a bindable integer, copied from the raw status each
 * time Refresh runs. SetProperty raises no notification when the copied value is unchanged.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;



namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    public class ColorProcessorStatusModel : ModelBase<VideoStatusColorProcessor>
    {
        public ColorProcessorStatusModel(VideoStatusColorProcessor control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            this.TotalGain = this.Control.TotalGain;
        }

        public int TotalGain
        {
            get { return this._totalGain; }
            private set { this.SetProperty(ref this._totalGain, value); }
        }
        private int _totalGain = 0;
    }
}
