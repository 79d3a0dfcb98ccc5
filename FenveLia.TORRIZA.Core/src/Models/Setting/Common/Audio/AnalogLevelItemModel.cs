// ReSharper disable InconsistentNaming
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio
{
    /// <summary>
    /// Mirrors the Level of one analog input/output level control as a bindable property.
    /// </summary>
    public class AnalogLevelItemModel : ModelBase<AudioAnalogInOutLevel>
    {
        #region field
        private AnalogAudioLevel _level;
        #endregion

        public AnalogLevelItemModel(AudioAnalogInOutLevel control, string dbgMsg, ProcessorLines? index = null) :
            base(control, index)
        {
            DbgMsg = dbgMsg;
        }

        /// <summary>
        /// Goes through the setter, so a value that differs from the cached one is stored and also
        /// written back to the control.
        /// </summary>
        public override void Refresh()
        {
            Level = Control.Level;
        }

        private string DbgMsg { get; }
        
        public AnalogAudioLevel Level
        {
            get => _level;
            // The control is written only when SetProperty reports a change, so assigning the
            // current value leaves the control untouched.
            set { if (SetProperty(ref _level, value)) { Control.Level = value; } }
        }
    }
}
