/*
 * Models one gain channel: an integer gain written through to Control.ChannelGain and a 1-based
 * channel number fixed at construction. Like the group master, Gain remembers its last nonzero
 * value, so ChReset can toggle between zero and that value.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain
{
    /// <summary>
    /// GAINチャンネルモデル
    /// </summary>
    public class GainItemModel : ModelBase<AudioGainItemCh>
    {
        private const int GainInitValue = 0;
        private int _gainUnityValue;
        private int _gain;

        public GainItemModel(AudioGainItemCh control, string dbgMsg, int channelNumber,
            ProcessorLines? index = null) : base(control, index)
        {
            DbgMsg = dbgMsg;
            // The caller passes a 0-based index, so channel 0 is shown as 1.
            ChannelNumber = channelNumber + 1;
        }

        /// <summary>
        /// デバッグメッセージ
        /// </summary>
        private string DbgMsg { get; }

        /// <summary>
        /// チャンネル番号
        /// </summary>
        public int ChannelNumber { get; }

        /// <summary>
        /// ゲイン
        /// </summary>
        public int Gain
        {
            get => _gain;
            set
            {
                if (SetProperty(ref _gain, value))
                {
                    if (value != GainInitValue)
                    {
                        _gainUnityValue = value;
                    }

                    Control.ChannelGain = value;
                }
            }
        }

        /// <summary>
        /// チャンネルリセット
        /// </summary>
        public void ChReset()
        {
            // With Gain at 3, ChReset sets 0 and keeps 3, and the next call sets 3 again. Before
            // any nonzero gain has been set, both states are 0.
            Gain = Gain == GainInitValue ? _gainUnityValue : GainInitValue;
        }

        public override void Refresh()
        {
            Gain = Control.ChannelGain;
        }
    }
}
