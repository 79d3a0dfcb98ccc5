/*
 * Builds five status models from one VideoStatus, handing each the entry chosen by this model's
 * Index, and refreshes them together.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    public class IndividualStatusModel : ModelBase<VideoStatus>
    {
        #region --- コンストラクタ

        /// <summary>
        /// Index is read after the base constructor has run, so the arrays are indexed by the
        /// base's Index rather than the raw argument; the converter, synchronizer and ancillary
        /// models also get that argument.
        /// </summary>
        public IndividualStatusModel(VideoStatus control, ProcessorLines? index = null) : base(control, index)
        {
            // 機能モデルを作成し、登録
            ConverterStatus = new ConverterStatusModel(control.ConverterFormat[(int)Index], control.Delay[(int)Index].ConvDelay, index);
            SynchronizerStatus = new SynchronizerStatusModel(control.SynchronizerFormat[(int)Index], control.Delay[(int)Index].SyncDelay, index);
            AncillaryStatus = new IndividualAncillaryStatusModel(control.Ancillary[(int)Index], index);
            ColorProcessorStatus = new ColorProcessorStatusModel(control.ColorProcessor[(int)Index]);
            ProcessorStatus = new ProcessorStatusModel(control.Processor[(int)Index]);
        }

        #endregion

        #region --- Method

        /// <summary>
        /// Only forwards to each child, in constructor order.
        /// </summary>
        public override void Refresh()
        {
            ConverterStatus.Refresh();
            SynchronizerStatus.Refresh();
            AncillaryStatus.Refresh();
            ColorProcessorStatus.Refresh();
            ProcessorStatus.Refresh();
        }

        #endregion

        #region --- プロパティ

        /// <summary>
        /// Get-only, so these five are fixed once the constructor has run.
        /// </summary>
        public ConverterStatusModel ConverterStatus { get; }
        public SynchronizerStatusModel SynchronizerStatus { get; }
        public IndividualAncillaryStatusModel AncillaryStatus { get; }
        public ColorProcessorStatusModel ColorProcessorStatus { get; }
        public ProcessorStatusModel ProcessorStatus { get; }

        #endregion
    }
}
