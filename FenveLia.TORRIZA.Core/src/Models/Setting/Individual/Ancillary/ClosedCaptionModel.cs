/*
 * Groups the CEA-608, CEA-708 and STD-B37 caption models, which all share one vertical-mux control
 * and one index. A caller can bind this single object and refresh all three with one call.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// クローズドキャプション設定のモデルクラス
    /// </summary>
    public class ClosedCaptionModel : ModelBase<Processor.Torriza.AncillaryVerticalMux>
    {
        #region Constructor
        /// <summary>
        /// All three children are built here, once, from the same control and index. The properties
        /// are get-only, so bindings to them stay on the same instances.
        /// </summary>
        public ClosedCaptionModel(Processor.Torriza.AncillaryVerticalMux control, ProcessorLines? index = null) : base(control, index)
        {
            Cea608 = new ClosedCaptionCea608Model(control, index);
            Cea708 = new ClosedCaptionCea708Model(control, index);
            StdB37 = new ClosedCaptionStdB37Model(control, index);
        }
        #endregion

        #region Public Method
        public override void Refresh()
        {
            // Forwards to each child in the order 608, 708, B37. Each of the three Refresh methods
            // shown is empty, so this call changes no values.
            Cea608.Refresh();
            Cea708.Refresh();
            StdB37.Refresh();
        }
        #endregion
        #region Properties
        /// <summary>
        /// CEA-608のプロパティ
        /// </summary>
        public ClosedCaptionCea608Model Cea608 { get; }
        /// <summary>
        /// CEA-708のプロパティ
        /// </summary>
        public ClosedCaptionCea708Model Cea708 { get; }
        /// <summary>
        /// STD-B37のプロパティ
        /// </summary>
        public ClosedCaptionStdB37Model StdB37 { get; }
        #endregion

    }
}
