/*
 * Mirrors one mono-sum pair of AudioMonoSum as two bindable channel selections. Each setter pushes
 * a changed value into MonoSumL or MonoSumR and skips the write when the value is unchanged.
 * Refresh pulls both values back from Control through those setters.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.ExtRemap
{
    public class MonosumModel : ModelBase<AudioMonoSum>
    {
        private SingleChannel _channelL;
        private SingleChannel _channelR;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonosumModel(AudioMonoSum control, ProcessorLines? index = null) : base(control, index)
        {
        }

        /// <summary>
        /// Nothing is read from Control at construction, so ChannelL and ChannelR hold their
        /// defaults until Refresh runs.
        /// </summary>
        public SingleChannel ChannelL
        {
            get => _channelL;
            set
            {
                if (SetProperty(ref _channelL, value))
                {
                    Control.MonoSumL = value;
                }
            }
        }

        public SingleChannel ChannelR
        {
            get => _channelR;
            set
            {
                if (SetProperty(ref _channelR, value))
                {
                    Control.MonoSumR = value;
                }
            }
        }

        public override void Refresh()
        {
            ChannelL = Control.MonoSumL;
            ChannelR = Control.MonoSumR;
        }
    }
}
