/*
 * Exposes a list of SD line-mask controls as one item model per list element. Each item knows its
 * line number and mirrors the control's SDLineMask, writing back only when the value changes. The
 * parent model builds the items once and refreshes them in list order.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// SD ANCアイテムのモデルクラス
    /// </summary>
    public class SdAncillaryItemModel : ModelBase<Processor.Torriza.AncillarySdLineMask>
    {
        /// <summary>
        /// SD ANCマスク
        /// </summary>
        private SdLineMask _mask;

        #region Constructor
        /// <summary>
        /// num is the item's position in the parent's control list. The line number is derived from
        /// it.
        /// </summary>
        public SdAncillaryItemModel(Processor.Torriza.AncillarySdLineMask control, int num, ProcessorLines? index = null) : base(control, index)
        {
            LineNum = num + 6;
        }
        #endregion
        #region Public Method
        public override void Refresh()
        {
            // Goes through the setter so a changed mask notifies the UI. A differing value is also
            // assigned back to the control.
            Mask = Control.SDLineMask;
        }
        #endregion
        #region Properties

        /// <summary>
        /// 行番号
        /// </summary>
        public int LineNum { get; }
        /// <summary>
        /// 伝送するかどうか
        /// </summary>
        public SdLineMask Mask
        {
            get => _mask;
            set
            {
                // The control is written only when SetProperty reports a change.
                if (SetProperty(ref _mask, value))
                {
                    Control.SDLineMask = value;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// SD ANCのモデルクラス
    /// </summary>
    public class SdAncillaryModel : ModelBase<IReadOnlyList<Processor.Torriza.AncillarySdLineMask>>
    {
        #region Constructor
        public SdAncillaryModel(IReadOnlyList<Processor.Torriza.AncillarySdLineMask> control, ProcessorLines? index = null) : base(control,index)
        {
            // Builds one item for each list element, in list order, passing the element's position
            // so each item gets its line number. An empty list gives an empty Masks.
            Masks = new List<SdAncillaryItemModel>(
                Enumerable.Range(0, control.Count).Select(i => new SdAncillaryItemModel(control[i], i,index))
            );
        }
        #endregion

        #region Public Method
        public override void Refresh()
        {
            // Refreshes every item in list order. With no items, nothing happens.
            Masks.ForEach(item => item.Refresh());
        }
        #endregion
        #region Properties
        public List<SdAncillaryItemModel> Masks { get; }
        #endregion
    }
}
