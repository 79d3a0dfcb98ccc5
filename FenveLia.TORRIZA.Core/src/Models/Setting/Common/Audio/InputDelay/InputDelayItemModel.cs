/*
 * Models one input-delay channel: an integer delay written to Control.DelayCh and a channel number
 * passed in by the group. Ch keeps its last nonzero value so that ChReset can toggle between 0 and
 * that value. Refresh reads DelayCh back through the setter.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.InputDelay
{
    public class InputDelayItemModel : ModelBase<AudioInputDelayItemCh>
    {
        private const int ChInitValue = 0;
        private int _chUnityValue;
        private int _ch;

        public InputDelayItemModel(AudioInputDelayItemCh control, int chNum, ProcessorLines? index = null) : base(control,
            index)
        {
            ChNum = chNum;
        }

        private int ChNum { get; }

        public int Ch
        {
            get => _ch;
            set
            {
                if (SetProperty(ref _ch, value))
                {
                    if (value != ChInitValue)
                    {
                        _chUnityValue = value;
                    }

                    Control.DelayCh = Ch;
                }
            }
        }

        /// <summary>
        /// With Ch at 12, a reset gives 0 and a second reset gives 12. Before any nonzero value has
        /// been set, both states are 0.
        /// </summary>
        public void ChReset() => Ch = Ch == ChInitValue ? _chUnityValue : ChInitValue;

        public override void Refresh()
        {
            Ch = Control.DelayCh;
        }
    }
}
