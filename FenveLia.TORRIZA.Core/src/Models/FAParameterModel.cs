using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models
{
    /// <summary>
    /// Groups the setting and status models for one Parameter and refreshes them together.
    /// </summary>
    public class FAParameterModel : ModelBase<Parameter>
    {
        /// <summary>
        /// unitControl is the unit that control belongs to; the event memory loads and saves
        /// through it.
        /// </summary>
        public FAParameterModel(Parameter control, ProcessorLines? index = null, UnitControl unitControl = null) 
            : base(control, index)
        {
            Setting = new SettingParameterModel(control, unitControl: unitControl);
            Status = new StatusParameterModel(control);
        }

        public override void Refresh()
        {
            try
            {
                // Status refreshes before Setting; a failure in Status still lets Setting
                // refresh, and any exception is swallowed.
                try
                {
                    Status.Refresh();
                }
                finally
                {
                    Setting.Refresh();
                }
            }
            catch (System.Exception)
            {
            }
        }

        public SettingParameterModel Setting { get; }
        public StatusParameterModel Status { get; }
    }
}
