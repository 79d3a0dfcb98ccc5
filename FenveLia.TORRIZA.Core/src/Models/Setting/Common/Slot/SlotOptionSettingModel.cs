/*
 * Wraps a video option control and exposes its SFPC4 output settings as a child model that Refresh
 * reloads. A null control passes null on to that child.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Slot
{
    public class SlotOptionSettingModel: ModelBase<FenveLia.Processor.Torriza.VideoOption>
    {
        #region constructor
        public SlotOptionSettingModel(FenveLia.Processor.Torriza.VideoOption control, ProcessorLines? index = null) :
            base(control, index)
        {
            Sfpc4 = new SFPC4OutputSettingModel(control?.SFPC4);
        }
        #endregion

        #region publicmethod

        public override void Refresh()
        {
            Sfpc4.Refresh();
        }
        #endregion

        #region property
        public SFPC4OutputSettingModel Sfpc4 { get; }
        #endregion
    }
}
