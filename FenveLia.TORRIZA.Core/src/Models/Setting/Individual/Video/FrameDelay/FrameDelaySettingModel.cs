/*
 * Mirrors a frame delay control: a delay mode and a delay amount, each cached and written to the
 * control only when it changes. Refresh reads the mode first and then the delay. DelayReset
 * toggles the delay between 0 and its last non-zero value.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.FrameDelay
{
    public class FrameDelaySettingModel : ModelBase<FenveLia.Processor.Torriza.FrameDelay>
    {
        public FrameDelaySettingModel(FenveLia.Processor.Torriza.FrameDelay control, ProcessorLines? index = null) : base(control,index)
        {
        }

        private MatchingAmountDelay _mode;
        private const int DelayInitValue = 0;
        private int _delayUnityValue = DelayInitValue;

        public void DelayReset()
        {
            // With Delay at 3, DelayReset sets 0 and the next call restores 3. Before any non-zero
            // delay is set, it stays 0.
            Delay = Delay==0 ? _delayUnityValue : DelayInitValue;
        }
        
        public override void Refresh()
        {
            DelayMode = Control.DelayMode;
            Delay = Control.Delay;
        }

        public MatchingAmountDelay DelayMode
        {
            get => _mode;
            set
            {
                if (SetProperty(ref _mode, value))
                {
                    Control.DelayMode = value;
                }
            }
        }

        private int _delay;

        public int Delay
        {
            get => _delay;
            set
            {
                if (SetProperty(ref _delay, value))
                {
                    if (value != 0)
                        _delayUnityValue = value;

                    Control.Delay = value;
                }
            }
        }
    }
}
